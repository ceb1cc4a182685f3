/*
 * Makes renamed copies of the tree node the user selected, together with the typed DataSet rows
 * behind it, and shows progress while it works. A WinForms timer drives the run one top-level copy
 * per tick: each tick builds a name and an address from the DataMultiply settings, and
 * CopyProcessSingle picks a Copy_ method by the selected node's ImageIndex, using the selected
 * node's parent as the place for the copy. Each Copy_ method clones one row, gives it fresh ID and
 * Sequence values from the counters in m_compMDB, saves the table, and adds a TreeNode whose Tag
 * holds the new ID. When bSubTree is set, it also calls the Copy_ methods for the source row's
 * children, so the whole subtree is duplicated. All Copy_ methods share m_cntProcessIdx, which
 * drives the progress bar and the final count, and any failure shows a message and closes the form
 * without removing rows already saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxviRa
{
    public partial class FormMultipling : Form
    {
        /// <summary>
        /// The caller's tree. Its SelectedNode is the node being multiplied, and that node's parent
        /// receives every top-level copy. Nodes are added to this control directly, so the caller
        /// sees the copies without reloading anything.
        /// </summary>
        private TreeView treeView;
        private ToolStripStatusLabel StatusLabelInfo;
        /// <summary>
        /// Holds the typed DataSet, the per-table ID and Sequence counters, and the UpdateData_
        /// methods that save each table. Every Copy_ method reads its source row and writes its new
        /// row through this object.
        /// </summary>
        private Ralmerio.CompOPC.CompMDB m_compMDB;
        /// <summary>
        /// Settings for the run: NumItems is the number of copies. strBasicText, FirstNum and
        /// NumPlace build the names, FirstAddr and AddrIncrement build the address of a directly
        /// selected data item, and bSubTree decides whether children are copied too.
        /// </summary>
        private DataMultiply m_DataMultiply;
        /// <summary>
        /// Number of Copy_ calls entered so far, nested ones included. It is the progress bar value
        /// and the count that Finish reports. It rises on entry, before the source row is even
        /// looked up, so a call that then fails is still counted.
        /// </summary>
        private int m_cntProcessIdx;
        /// <summary>
        /// Number of tree nodes in the selected subtree, the selected node included. Only the
        /// progress bar range uses it.
        /// </summary>
        private int m_cntTreeNodeNum;
        /// <summary>
        /// Index of the next copy to make, running from 0 up to NumItems. timer1_Tick passes it to
        /// CopyProcessSingle and then advances it.
        /// </summary>
        private int m_cntAdd;
        /// <summary>
        /// Stores the shared objects and sizes the progress bar. treeView.SelectedNode must not be
        /// null, because the node count walks its Nodes collection right here.
        /// </summary>
        public FormMultipling(ref Ralmerio.CompOPC.CompMDB i_compMDB,
            ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo,ref DataMultiply i_DataMultiply)
        {
            // Must run first: it creates pgBar and timer1, which the lines below and the Load
            // handler use.
            InitializeComponent();
            SetupIcons();
            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;
            m_DataMultiply = i_DataMultiply;
            // Nothing has been copied yet, so the first Copy_ call brings this to 1.
            m_cntProcessIdx = 0;
            //根據總數量計算總倍增次數
            m_cntTreeNodeNum = CountAllTreeViewNodeChildNum(treeView.SelectedNode) + 1;
            pgBar.Minimum = 0;
            // The range assumes each copy touches as many rows as the selected subtree has tree
            // nodes. Example: a selected device with one folder holding two items has 3
            // descendants plus itself, so m_cntTreeNodeNum is 4, and with NumItems 5 the maximum
            // is 4*5+1 = 21. IncreaseBar clamps, so a run that makes more calls than this simply
            // pins the bar at the end.
            pgBar.Maximum = m_cntTreeNodeNum * i_DataMultiply.NumItems + 1;
            m_cntAdd = 0;
        }

        /// <summary>
        /// Starts the timer that does the work. Copying happens in its ticks, one top-level item
        /// per tick, so the message loop runs between items and the bar and the Cancel button keep
        /// responding.
        /// </summary>
        private void FormMultipling_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stops the timer once the form is closed, so no further tick starts a copy for a form
        /// that is gone.
        /// </summary>
        private void FormMultipling_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Counts every node below tNode at all depths, without tNode itself. Each child adds 1,
        /// plus its own count when it has children. Example: two children, one a leaf and one
        /// holding three leaves, give 1 + (3 + 1) = 5. tNode must not be null.
        /// </summary>
        private int CountAllTreeViewNodeChildNum(TreeNode tNode)
        {            
            int iNum = 0;
            for(int i=0;i<tNode.Nodes.Count;i++)
            {
                // A childless node would add 0 anyway, so this test only saves the recursive call.
                if(tNode.Nodes[i].Nodes.Count > 0)
                {
                    iNum += CountAllTreeViewNodeChildNum(tNode.Nodes[i]);
                }
                iNum++;
            }
            return iNum;
        }
        /// <summary>
        /// Sets the bar to i_iValue, clamped at Maximum because ProgressBar.Value throws when set
        /// past its range. Update repaints at once. This matters because the copying runs on the UI
        /// thread, and no paint message would be handled until the tick ends.
        /// </summary>
        public void IncreaseBar(int i_iValue)
        {
            if (i_iValue > pgBar.Maximum) { pgBar.Value = pgBar.Maximum; }
            else pgBar.Value = i_iValue;
            pgBar.Update();
        }
        /// <summary>
        /// Fills the bar whatever count was reached. Finish uses it because the estimate made in
        /// the constructor can be higher than the real number of calls.
        /// </summary>
        public void SetBarFinish()
        {
            pgBar.Value = pgBar.Maximum;
            pgBar.Update();
        }
        #region Update progress bar
        /// <summary>
        /// Wrapper with the EventHandler shape so that IncreaseBar can go through Control.Invoke.
        /// sender and e are ignored, and the value is read from m_cntProcessIdx at the moment the
        /// delegate runs.
        /// </summary>
        public void pgBar_ThreadUpdate(Object sender, EventArgs e)
        {
            IncreaseBar(m_cntProcessIdx);
        }
        /// <summary>
        /// Same wrapper for SetBarFinish, used by Finish.
        /// </summary>
        public void pgBarFinish_ThreadUpdate(Object sender, EventArgs e)
        {
            SetBarFinish();
        }
        #endregion
        /// <summary>
        /// Copies one port row under a new name and appends its node to i_tBaseNose, which is the
        /// parent of the selected port. With bSubTree, each device whose ParentID is the source
        /// port is then copied under the new port node. Returns false when the source ID does not
        /// match exactly one row, when saving fails, or when any child copy fails; children copied
        /// before a failure stay.
        /// </summary>
        private bool Copy_Ports(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {
            // Every Copy_ method opens with this same pause, count and bar update, so each row
            // attempted moves the bar by one.
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            // Control.Invoke runs the delegate at once when called on the thread that owns pgBar,
            // which a timer tick already is. The bar is therefore updated before the copy goes on.
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Ports";
            Ralmerio.CompOPC.DataSetOPC.PortsDataTable table = m_compMDB.dataSet.Ports;
            // The ID filter finds the source row. Any other result than exactly one match, whether
            // zero rows or duplicates, makes the copy fail before a new row is created.
            DataRow[] dr = m_compMDB.dataSet.Ports.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.PortsRow newRow = table.NewPortsRow();            
            newRow.BeginEdit();
            // Copies every column by position from the source into the new row, so each field not
            // overwritten below keeps the source's value.
            for (int i = 0; i < newRow.ItemArray.Length;i++ )
            {
                newRow[i] = dr[0][i];
            }            
            // The counter named after the table gives the new ID, and the counter named with a
            // leading '$' gives Sequence. Each value is read before AddSequenceNum is called on
            // that counter. UpdateData_IDSequences runs before the row itself is saved, so the
            // counter update does not depend on the row save below succeeding.
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            // Name is set after the column copy, so the copy carries the generated name rather
            // than the source's.
            newRow.Name = i_strName;
            newRow.EndEdit();
            // The row joins the in-memory table before UpdateData_Ports is called. On failure the
            // method returns without taking it back out.
            table.AddPortsRow(newRow);
            // The tree gets a node only when the save reports success. The node's Tag holds the
            // new ID, which later calls read back as the parent ID of the children.
            if (m_compMDB.UpdateData_Ports())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Ports;
                node.SelectedImageIndex = (int)ImgList_TreeView.Ports;
                // Added last, so i_tBaseNose.LastNode is this node; the child loop below relies on
                // that to find where to put copied devices.
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Children are looked up by the source port's ID but placed under the new node, so the
            // copy takes the same shape as the source.
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs;
                drs = m_compMDB.dataSet.Devices.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.DevicesRow row in drs)//設備
                {
                    // Each child keeps its own name; only the top-level copy is renamed.
                    if (Copy_Devices(row.Name,i_tBaseNose.LastNode,row.ID) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies one device row, sets its ParentID to the ID in i_tBaseNose.Tag, and appends its
        /// node there. With bSubTree it copies, in this order, the device's top-level folders and
        /// then its DataItemsRoot rows, each keeping its source name. It is called for a selected
        /// device, where i_tBaseNose is the device's own parent, and from Copy_Ports, where
        /// i_tBaseNose is the new port.
        /// </summary>
        private bool Copy_Devices(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Devices";
            Ralmerio.CompOPC.DataSetOPC.DevicesDataTable table = m_compMDB.dataSet.Devices;
            DataRow[] dr = m_compMDB.dataSet.Devices.Select("ID = '" + i_iSourceID.ToString() + "'");   
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.DevicesRow newRow = table.NewDevicesRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            // The cast unboxes Tag, so i_tBaseNose.Tag must hold an int ID; every node built in
            // this file stores one.
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddDevicesRow(newRow);
            if (m_compMDB.UpdateData_Devices())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Devices;
                node.SelectedImageIndex = (int)ImgList_TreeView.Devices;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs,itemRows;                
                //先Folders 再DataItemsRoot隨後DataItems 的順序排序程序進行增加
                drs = m_compMDB.dataSet.Folders.Select("ParentID = '" + i_iSourceID.ToString() + "'");                
                // Only folders with a null RecursiveParentID sit directly on the device. Nested
                // folders also carry the device as ParentID and are reached through Copy_Folders,
                // so copying them here would also create them directly under the device.
                foreach (Ralmerio.CompOPC.DataSetOPC.FoldersRow row in drs) //一般建立的資料夾
                {
                    if (row.IsRecursiveParentIDNull())
                    {
                        // The fourth argument is the source device ID. Copy_Folders uses it to
                        // find nested folders, since those are filed under the device rather than
                        // under their parent folder.
                        if (Copy_Folders(row.Name, i_tBaseNose.LastNode, row.ID,i_iSourceID) == false)
                        {
                            return false;
                        }
                    }
                }
                // Folder copies were inserted inside the new device node, so i_tBaseNose.LastNode
                // still points at the new device here.
                itemRows = m_compMDB.dataSet.DataItemsRoot.Select("ParentID = '" + i_iSourceID.ToString() + "'");                
                foreach (Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow row in itemRows) //第一層資料屬性
                {
                    // The source item's own StartingAddress is passed on, so items copied as part
                    // of a subtree keep their addresses; only a directly selected item gets a
                    // computed address.
                    if (Copy_DataItemsRoot(row.Name, i_tBaseNose.LastNode, row.ID,row.StartingAddress) == false)
                    {
                        return false;
                    }
                }                
            }
            return true;
        }        
        /// <summary>
        /// Copies a folder that hangs off a device node or a folder node. As ParentID it stores the
        /// ID of the nearest device found by walking up from i_tBaseNose. RecursiveParentID comes
        /// unchanged from the source, so a copy of a nested folder points at the same parent folder
        /// as its source. i_SourceDeviceParentID is the ParentID of the source folder and is used
        /// to find the folders nested in it.
        /// </summary>
        private bool Copy_Folders(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Folders";
            Ralmerio.CompOPC.DataSetOPC.FoldersDataTable table = m_compMDB.dataSet.Folders;
            DataRow[] dr = m_compMDB.dataSet.Folders.Select("ID = '" + i_iSourceID.ToString() + "'"); 
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.FoldersRow newRow = table.NewFoldersRow();
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            // Precondition: i_tBaseNose or one of its ancestors carries the Devices image.
            // Otherwise the upward walk reaches a null Parent and throws, and CopyProcessSingle
            // catches it.
            newRow.ParentID = FindFoldersParentDeviceID(i_tBaseNose);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddFoldersRow(newRow);
            // Defaults to appending, and the loop in the success branch may lower it. The same
            // value later addresses the new node as Nodes[index], because Insert does not put the
            // node last.
            int index = i_tBaseNose.Nodes.Count;//資料夾插入的index
            if (m_compMDB.UpdateData_Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.FolderOpen;
                // Finds the first child whose ImageIndex is not FolderClose. Example: children
                // [folder, folder, item] give index 2, so the copy lands after the existing
                // folders and before the items. With no children, or only folders, index stays at
                // Count and the node is appended. With [item, folder] the first child already
                // differs, so index is 0.
                for (int i = 0; i < i_tBaseNose.Nodes.Count; i++)
                {
                    if (node.ImageIndex != i_tBaseNose.Nodes[i].ImageIndex)
                    {
                        index = i;
                        break;
                    }
                }
                i_tBaseNose.Nodes.Insert(index, node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs,itemRows;
                //先Folders 再DataItems 隨後再去找Recursive DataItems加入根目錄
                drs = m_compMDB.dataSet.Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                // Nested folders are stored with the device as ParentID and the enclosing folder
                // as RecursiveParentID. They are therefore searched among the device's folders and
                // kept only when RecursiveParentID is the source folder.
                foreach (Ralmerio.CompOPC.DataSetOPC.FoldersRow row in drs)
                {                    
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID==i_iSourceID)
                    {
                        // newRow.ParentID, the target device ID, is passed down so every nested
                        // copy is filed under the new device. RecursiveParentID will come from the
                        // new folder node.
                        if (Copy_Folders_Recursive(row.Name, i_tBaseNose.Nodes[index], row.ID, i_SourceDeviceParentID,newRow.ParentID) == false)
                        {
                            return false;
                        }
                    }
                }
                // Data items are filed directly under their folder's ID, unlike nested folders.
                itemRows = m_compMDB.dataSet.DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.DataItemsRow itemRow in itemRows)
                {
                    // Nodes[index] is the new folder. LastNode would not be, since the node was
                    // inserted rather than appended.
                    if (Copy_DataItems(itemRow.Name, i_tBaseNose.Nodes[index],itemRow.ID,itemRow.StartingAddress) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the Tag of tNode itself, or of the closest ancestor whose ImageIndex is Devices.
        /// The recursion climbs one level per call and has no stop at the root, so a chain with no
        /// device node ends in a null Parent and a NullReferenceException.
        /// </summary>
        private int FindFoldersParentDeviceID(TreeNode tNode)
        {
            //回復資料夾的父層為設備設定
            if (tNode.ImageIndex == (int)ImgList_TreeView.Devices)
            {
                return (int)tNode.Tag;
            }
            return FindFoldersParentDeviceID(tNode.Parent);
        }
        /// <summary>
        /// Copies a folder nested inside another folder. ParentID is set to i_TargetDeviceParentID,
        /// the new device, and RecursiveParentID to the ID of the new parent folder node. Unlike
        /// Copy_Folders it appends the node, so LastNode is used to reach it. It calls itself for
        /// deeper folders with the same source and target device IDs, so the recursion depth
        /// follows the nesting depth.
        /// </summary>
        private bool Copy_Folders_Recursive(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID,int i_TargetDeviceParentID)
        {
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Folders";
            Ralmerio.CompOPC.DataSetOPC.FoldersDataTable table = m_compMDB.dataSet.Folders;
            DataRow[] dr = m_compMDB.dataSet.Folders.Select("ID = '" + i_iSourceID.ToString() + "'"); 
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.FoldersRow newRow = table.NewFoldersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = i_TargetDeviceParentID;
            // Links the copy to its new enclosing folder through the Tag of i_tBaseNose, which is
            // the folder copy made one level up.
            newRow.RecursiveParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddFoldersRow(newRow);
            if (m_compMDB.UpdateData_Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.FolderOpen;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {                
                //======================遞迴連結程序
                DataRow[] drs, itemRows;//先Folders 再DataItems 隨後再去找Recursive DataItems加入根目錄
                // Same lookup as in Copy_Folders: all folders of the source device, filtered to
                // those whose RecursiveParentID is this source folder.
                drs = m_compMDB.dataSet.Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.FoldersRow row in drs)
                {
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID == i_iSourceID)
                    {
                        if (Copy_Folders_Recursive(row.Name, i_tBaseNose.LastNode, row.ID, i_SourceDeviceParentID, i_TargetDeviceParentID) == false)
                        {
                            return false;
                        }
                    }
                }
                itemRows = m_compMDB.dataSet.DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.DataItemsRow itemRow in itemRows)
                {
                    // LastNode is still the new folder, because the nested folder copies above
                    // went inside it, not beside it.
                    if (Copy_DataItems(itemRow.Name, i_tBaseNose.LastNode, itemRow.ID, itemRow.StartingAddress) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies one conversion row under the new name and appends its node to i_tBaseNose. It has
        /// no children to follow, so bSubTree makes no difference. Every column except ID, Sequence
        /// and Name keeps the source value, which fits the node being added beside the source.
        /// </summary>
        private bool Copy_Conversions(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Conversions";
            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable table = m_compMDB.dataSet.Conversions;
            DataRow[] dr = m_compMDB.dataSet.Conversions.Select("ID = '" + i_iSourceID.ToString() + "'");            
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.ConversionsRow newRow = table.NewConversionsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddConversionsRow(newRow);
            if (m_compMDB.UpdateData_Conversions())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Conversions;
                node.SelectedImageIndex = (int)ImgList_TreeView.Conversions;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Leaf copy for a simulation signal row, following the same steps as Copy_Conversions. The
        /// save goes through UpdateData_SimulatoinSignals.
        /// </summary>
        private bool Copy_SimulationSignals(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "SimulationSignals";
            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable table = m_compMDB.dataSet.SimulationSignals;
            DataRow[] dr = m_compMDB.dataSet.SimulationSignals.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow newRow = table.NewSimulationSignalsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddSimulationSignalsRow(newRow);
            if (m_compMDB.UpdateData_SimulatoinSignals())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Simulation;
                node.SelectedImageIndex = (int)ImgList_TreeView.Simulation;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies a Template1 root and inserts its node before the first sibling whose image is not
        /// Template1FoldersRoot, the same way Copy_Folders places folders. With bSubTree it copies
        /// the root's top-level Template1Folders, those with a null RecursiveParentID, and then its
        /// Template1DataItemsRoot rows. Both go under Nodes[index], the new root node.
        /// </summary>
        private bool Copy_Template1FoldersRoot(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template1FoldersRoot";
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootDataTable table = m_compMDB.dataSet.Template1FoldersRoot;
            DataRow[] dr = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow newRow = table.NewTemplate1FoldersRootRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate1FoldersRootRow(newRow);
            // Starts at Count, meaning append. The loop below lowers it to the first child that is
            // not a Template1 root, and Nodes[index] then names the new node.
            int index = i_tBaseNose.Nodes.Count;
            if (m_compMDB.UpdateData_Template1FoldersRoot())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template1FoldersRoot;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template1FoldersRoot;
                for (int i = 0; i < i_tBaseNose.Nodes.Count; i++)
                {
                    if (node.ImageIndex != i_tBaseNose.Nodes[i].ImageIndex)
                    {
                        index = i;
                        break;
                    }
                }
                i_tBaseNose.Nodes.Insert(index, node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                //計算是否有第一層目錄
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template1Folders.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow row in drs)
                {                    
                    if (row.IsRecursiveParentIDNull())
                    {
                        // The source root ID goes as the fourth argument, because nested
                        // Template1Folders are filed under the root as their ParentID.
                        if (Copy_Template1Folders(row.Name, i_tBaseNose.Nodes[index], row.ID,i_iSourceID) == false)
                        {
                            return false;
                        }
                    }
                }                
                itemRows = m_compMDB.dataSet.Template1DataItemsRoot.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow itemRow in itemRows)
                {
                    // Each item's source StartingAddress is passed on unchanged.
                    if (Copy_Template1DataItemsRoot(itemRow.Name, i_tBaseNose.Nodes[index],itemRow.ID,itemRow.StartingAddress) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies a Template2 root and appends its node, so LastNode reaches it below. With
        /// bSubTree it copies the root's top-level Template2Folders and then its
        /// Template2DataItemsRoot rows. Template2 items carry StartingAddressOffset, and that value
        /// is what is passed on.
        /// </summary>
        private bool Copy_Template2FoldersRoot(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template2FoldersRoot";
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootDataTable table = m_compMDB.dataSet.Template2FoldersRoot;
            DataRow[] dr = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow newRow = table.NewTemplate2FoldersRootRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate2FoldersRootRow(newRow);
            if (m_compMDB.UpdateData_Template2FoldersRoot())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template2FoldersRoot;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template2FoldersRoot;
                // Appended, unlike Template1 roots, which are inserted, so the child loops below
                // can use LastNode.
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template2Folders.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow row in drs)
                {                    
                    if (row.IsRecursiveParentIDNull())
                    {
                        if (Copy_Template2Folders(row.Name, i_tBaseNose.LastNode, row.ID,i_iSourceID) == false)
                        {
                            return false;
                        }
                    }
                }                
                itemRows = m_compMDB.dataSet.Template2DataItemsRoot.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow itemRow in itemRows)
                {
                    if (Copy_Template2DataItemsRoot(itemRow.Name, i_tBaseNose.LastNode, itemRow.ID, itemRow.StartingAddressOffset) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Template1 counterpart of Copy_Folders. ParentID is the ID of the nearest Template1 root
        /// above i_tBaseNose, and the node goes before the first sibling whose image is not
        /// Template1FolderClose. Nested folders are those of the same root whose RecursiveParentID
        /// is the source folder, and Template1DataItems are filed under the folder's ID.
        /// </summary>
        private bool Copy_Template1Folders(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template1Folders";
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersDataTable table = m_compMDB.dataSet.Template1Folders;
            DataRow[] dr = m_compMDB.dataSet.Template1Folders.Select("ID = '" + i_iSourceID.ToString() + "'"); 
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow newRow = table.NewTemplate1FoldersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            // Precondition: a node with the Template1FoldersRoot image must be at or above
            // i_tBaseNose, or the upward search throws.
            newRow.ParentID = FindFoldersParentTemplate1RootID(i_tBaseNose);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate1FoldersRow(newRow);
            // Kept so the new folder can be reached as Nodes[index] after it is inserted.
            int index = i_tBaseNose.Nodes.Count;//資料夾插入的index
            if (m_compMDB.UpdateData_Template1Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template1FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template1FolderOpen;
                for (int i = 0; i < i_tBaseNose.Nodes.Count; i++)
                {
                    if (node.ImageIndex != i_tBaseNose.Nodes[i].ImageIndex)
                    {
                        index = i;
                        break;
                    }
                }
                i_tBaseNose.Nodes.Insert(index, node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template1Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow row in drs)
                {                    
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID == i_iSourceID)
                    {
                        // newRow.ParentID, the new root's ID, goes down so every nested copy is
                        // filed under the new root.
                        if (Copy_Template1Folders_Recursive(row.Name, i_tBaseNose.Nodes[index], row.ID, i_SourceDeviceParentID,newRow.ParentID) == false)
                        {
                            return false;
                        }
                    }
                }                
                itemRows = m_compMDB.dataSet.Template1DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow itemRow in itemRows)
                {
                    if (Copy_Template1DataItems(itemRow.Name, i_tBaseNose.Nodes[index],itemRow.ID,itemRow.StartingAddress) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Walks up from tNode, itself included, to the first node whose ImageIndex is
        /// Template1FoldersRoot and returns its Tag as an int. A chain without such a node ends in
        /// a null Parent and throws.
        /// </summary>
        private int FindFoldersParentTemplate1RootID(TreeNode tNode)
        {
            if (tNode.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
            {
                return (int)tNode.Tag;
            }
            return FindFoldersParentTemplate1RootID(tNode.Parent);
        }
        /// <summary>
        /// Nested Template1 folder copy. ParentID is the new root's ID and RecursiveParentID is the
        /// new enclosing folder's ID. The node is appended, so LastNode reaches it when its own
        /// nested folders and items are copied.
        /// </summary>
        private bool Copy_Template1Folders_Recursive(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID,int i_TargetDeviceParentID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template1Folders";
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersDataTable table = m_compMDB.dataSet.Template1Folders;
            DataRow[] dr = m_compMDB.dataSet.Template1Folders.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow newRow = table.NewTemplate1FoldersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = i_TargetDeviceParentID;
            // The Tag of i_tBaseNose is the copied enclosing folder, so the new folder nests under
            // the copy, not under the source.
            newRow.RecursiveParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate1FoldersRow(newRow);
            if (m_compMDB.UpdateData_Template1Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template1FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template1FolderOpen;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template1Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow row in drs)
                {                    
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID == i_iSourceID)
                    {
                        if (Copy_Template1Folders_Recursive(row.Name, i_tBaseNose.LastNode, row.ID, i_SourceDeviceParentID,i_TargetDeviceParentID) == false)
                        {
                            return false;
                        }
                    }
                }
                itemRows = m_compMDB.dataSet.Template1DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow itemRow in itemRows)
                {
                    if (Copy_Template1DataItems(itemRow.Name, i_tBaseNose.LastNode,itemRow.ID,itemRow.StartingAddress) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Template2 counterpart of Copy_Folders. ParentID comes from the nearest Template2 root,
        /// the node is inserted before the first sibling whose image is not Template2FolderClose,
        /// and data items are copied with their StartingAddressOffset.
        /// </summary>
        private bool Copy_Template2Folders(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template2Folders";
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersDataTable table = m_compMDB.dataSet.Template2Folders;
            DataRow[] dr = m_compMDB.dataSet.Template2Folders.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow newRow = table.NewTemplate2FoldersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            newRow.ParentID = FindFoldersParentTemplate2RootID(i_tBaseNose);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate2FoldersRow(newRow);
            // Kept so the new folder can be reached as Nodes[index] once inserted, since it may
            // not end up last.
            int index = i_tBaseNose.Nodes.Count;//資料夾插入的index
            if (m_compMDB.UpdateData_Template2Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template2FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template2FolderOpen;
                for (int i = 0; i < i_tBaseNose.Nodes.Count; i++)
                {
                    if (node.ImageIndex != i_tBaseNose.Nodes[i].ImageIndex)
                    {
                        index = i;
                        break;
                    }
                }
                i_tBaseNose.Nodes.Insert(index, node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template2Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow row in drs)
                {                    
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID == i_iSourceID)
                    {
                        if (Copy_Template2Folders_Recursive(row.Name, i_tBaseNose.Nodes[index], row.ID, i_SourceDeviceParentID,newRow.ParentID) == false)
                        {
                            return false;
                        }
                    }
                } 
                itemRows = m_compMDB.dataSet.Template2DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow itemRow in itemRows)
                {
                    if (Copy_Template2DataItems(itemRow.Name, i_tBaseNose.Nodes[index],itemRow.ID,itemRow.StartingAddressOffset) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same upward search as for Template1, matching the Template2FoldersRoot image instead.
        /// </summary>
        private int FindFoldersParentTemplate2RootID(TreeNode tNode)
        {
            if (tNode.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)
            {
                return (int)tNode.Tag;
            }
            return FindFoldersParentTemplate2RootID(tNode.Parent);
        }
        /// <summary>
        /// Nested Template2 folder copy, following the Template1 pattern. ParentID comes from
        /// i_TargetDeviceParentID, RecursiveParentID from the new enclosing folder's Tag, and the
        /// node is appended.
        /// </summary>
        private bool Copy_Template2Folders_Recursive(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_SourceDeviceParentID,int i_TargetDeviceParentID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template2Folders";
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersDataTable table = m_compMDB.dataSet.Template2Folders;
            DataRow[] dr = m_compMDB.dataSet.Template2Folders.Select("ID = '" + i_iSourceID.ToString() + "'"); 
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow newRow = table.NewTemplate2FoldersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = i_TargetDeviceParentID;
            newRow.RecursiveParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddTemplate2FoldersRow(newRow);
            if (m_compMDB.UpdateData_Template2Folders())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.Template2FolderClose;
                node.SelectedImageIndex = (int)ImgList_TreeView.Template2FolderOpen;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_DataMultiply.bSubTree)
            {
                //======================遞迴連結程序
                DataRow[] drs, itemRows;                
                drs = m_compMDB.dataSet.Template2Folders.Select("ParentID = '" + i_SourceDeviceParentID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow row in drs)
                {                    
                    if (!row.IsRecursiveParentIDNull() && row.RecursiveParentID == i_iSourceID)
                    {
                        if (Copy_Template2Folders_Recursive(row.Name, i_tBaseNose.LastNode, row.ID, i_SourceDeviceParentID,i_TargetDeviceParentID) == false)
                        {
                            return false;
                        }
                    }
                } 
                itemRows = m_compMDB.dataSet.Template2DataItems.Select("ParentID = '" + i_iSourceID.ToString() + "'");
                foreach (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow itemRow in itemRows)
                {
                    if (Copy_Template2DataItems(itemRow.Name, i_tBaseNose.LastNode,itemRow.ID,itemRow.StartingAddressOffset) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies a data item that sits directly on a device. ParentID becomes the Tag of
        /// i_tBaseNose and StartingAddress becomes i_iStartAddr. From CopyProcessSingle the address
        /// is the computed iCalAddr; from Copy_Devices it is the source item's own address, so a
        /// copied device keeps its item addresses. It has no children.
        /// </summary>
        private bool Copy_DataItemsRoot(string i_strName, TreeNode i_tBaseNose, int i_iSourceID,int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "DataItemsRoot";
            Ralmerio.CompOPC.DataSetOPC.DataItemsRootDataTable table = m_compMDB.dataSet.DataItemsRoot;
            DataRow[] dr = m_compMDB.dataSet.DataItemsRoot.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow newRow = table.NewDataItemsRootRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddress = i_iStartAddr;
            newRow.EndEdit();
            table.AddDataItemsRootRow(newRow);
            if (m_compMDB.UpdateData_DataItemsRoot())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                // Every data item copy uses AIOChOff as ImageIndex. CopyProcessSingle tests for
                // that image to recognise a selected data item of any table.
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Data item inside a folder. Same steps as Copy_DataItemsRoot, but the row is stored in
        /// DataItems and ParentID is the folder node's ID.
        /// </summary>
        private bool Copy_DataItems(string i_strName, TreeNode i_tBaseNose, int i_iSourceID, int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "DataItems";
            Ralmerio.CompOPC.DataSetOPC.DataItemsDataTable table = m_compMDB.dataSet.DataItems;
            DataRow[] dr = m_compMDB.dataSet.DataItems.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.DataItemsRow newRow = table.NewDataItemsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddress = i_iStartAddr;
            newRow.EndEdit();
            table.AddDataItemsRow(newRow);
            if (m_compMDB.UpdateData_DataItems())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Data item directly under a Template1 root, saved to Template1DataItemsRoot. ParentID is
        /// the root node's Tag.
        /// </summary>
        private bool Copy_Template1DataItemsRoot(string i_strName, TreeNode i_tBaseNose, int i_iSourceID,int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template1DataItemsRoot";
            Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootDataTable table = m_compMDB.dataSet.Template1DataItemsRoot;
            DataRow[] dr = m_compMDB.dataSet.Template1DataItemsRoot.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow newRow = table.NewTemplate1DataItemsRootRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddress = i_iStartAddr;
            newRow.EndEdit();
            table.AddTemplate1DataItemsRootRow(newRow);
            if (m_compMDB.UpdateData_Template1DataItemsRoot())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Data item inside a Template1 folder, saved to Template1DataItems with the passed
        /// StartingAddress.
        /// </summary>
        private bool Copy_Template1DataItems(string i_strName, TreeNode i_tBaseNose, int i_iSourceID,int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template1DataItems";
            Ralmerio.CompOPC.DataSetOPC.Template1DataItemsDataTable table = m_compMDB.dataSet.Template1DataItems;
            DataRow[] dr = m_compMDB.dataSet.Template1DataItems.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow newRow = table.NewTemplate1DataItemsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddress = i_iStartAddr;
            newRow.EndEdit();
            table.AddTemplate1DataItemsRow(newRow);
            if (m_compMDB.UpdateData_Template1DataItems())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Data item directly under a Template2 root. The address argument is stored as
        /// StartingAddressOffset.
        /// </summary>
        private bool Copy_Template2DataItemsRoot(string i_strName, TreeNode i_tBaseNose, int i_iSourceID,int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template2DataItemsRoot";
            Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootDataTable table = m_compMDB.dataSet.Template2DataItemsRoot;
            DataRow[] dr = m_compMDB.dataSet.Template2DataItemsRoot.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow newRow = table.NewTemplate2DataItemsRootRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddressOffset = i_iStartAddr;
            newRow.EndEdit();
            table.AddTemplate2DataItemsRootRow(newRow);
            if (m_compMDB.UpdateData_Template2DataItemsRoot())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Data item inside a Template2 folder, saved to Template2DataItems with the address as
        /// StartingAddressOffset.
        /// </summary>
        private bool Copy_Template2DataItems(string i_strName, TreeNode i_tBaseNose, int i_iSourceID,int i_iStartAddr)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "Template2DataItems";
            Ralmerio.CompOPC.DataSetOPC.Template2DataItemsDataTable table = m_compMDB.dataSet.Template2DataItems;
            DataRow[] dr = m_compMDB.dataSet.Template2DataItems.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow newRow = table.NewTemplate2DataItemsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            newRow.ParentID = (int)i_tBaseNose.Tag;
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            //---位址依序填入
            newRow.StartingAddressOffset = i_iStartAddr;
            newRow.EndEdit();            
            table.AddTemplate2DataItemsRow(newRow);
            if (m_compMDB.UpdateData_Template2DataItems())
            {
                #region Update tree view node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                node.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Leaf copy of a device parameter row, appended at the end of i_tBaseNose beside the
        /// source node.
        /// </summary>
        private bool Copy_DeviceParameters(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "DeviceParameters";
            Ralmerio.CompOPC.DataSetOPC.DeviceParametersDataTable table = m_compMDB.dataSet.DeviceParameters;
            DataRow[] dr = m_compMDB.dataSet.DeviceParameters.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.DeviceParametersRow newRow = table.NewDeviceParametersRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddDeviceParametersRow(newRow);
            if (m_compMDB.UpdateData_DeviceParameters())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.DeviceParameters;
                node.SelectedImageIndex = (int)ImgList_TreeView.DeviceParameters;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Leaf copy of a limit alarm row. Unlike the other leaf copies, it inserts the node before
        /// the first sibling whose image is not AlarmLimit.
        /// </summary>
        private bool Copy_LimitAlarmDefinitions(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "LimitAlarmDefinitions";
            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable table = m_compMDB.dataSet.LimitAlarmDefinitions;
            DataRow[] dr = m_compMDB.dataSet.LimitAlarmDefinitions.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow newRow = table.NewLimitAlarmDefinitionsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);            
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddLimitAlarmDefinitionsRow(newRow);
            int index = i_tBaseNose.Nodes.Count;//插入位置
            if (m_compMDB.UpdateData_LimitAlarmDefinitions())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AlarmLimit;
                node.SelectedImageIndex = (int)ImgList_TreeView.AlarmLimit;
                // Example: siblings [limit, limit, digital] give index 2, so the copy joins the
                // leading limit alarms. With only limit alarms, index stays at Count and the node
                // is appended.
                for (int i = 0; i < i_tBaseNose.Nodes.Count; i++)
                {
                    if (node.ImageIndex != i_tBaseNose.Nodes[i].ImageIndex)
                    {
                        index = i;
                        break;
                    }
                }
                i_tBaseNose.Nodes.Insert(index, node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Leaf copy of a digital alarm row, appended at the end of i_tBaseNose.
        /// </summary>
        private bool Copy_DigitalAlarmDefinitions(string i_strName, TreeNode i_tBaseNose, int i_iSourceID)
        {   
            System.Threading.Thread.Sleep(1);
            m_cntProcessIdx++;
            pgBar.Invoke(new EventHandler(pgBar_ThreadUpdate));//更新畫面
            string strTName = "DigitalAlarmDefinitions";
            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable table = m_compMDB.dataSet.DigitalAlarmDefinitions;
            DataRow[] dr = m_compMDB.dataSet.DigitalAlarmDefinitions.Select("ID = '" + i_iSourceID.ToString() + "'");
            if (dr.Length != 1) return false;
            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow newRow = table.NewDigitalAlarmDefinitionsRow();            
            newRow.BeginEdit();
            for (int i = 0; i < newRow.ItemArray.Length; i++)
            {
                newRow[i] = dr[0][i];
            }            
            newRow.ID = m_compMDB.GetSequenceNum(strTName);
            m_compMDB.AddSequenceNum(strTName);
            newRow.Sequence = m_compMDB.GetSequenceNum(string.Format("${0}", strTName));
            m_compMDB.AddSequenceNum(string.Format("${0}", strTName));
            m_compMDB.UpdateData_IDSequences();
            newRow.Name = i_strName;
            newRow.EndEdit();
            table.AddDigitalAlarmDefinitionsRow(newRow);
            if (m_compMDB.UpdateData_DigitalAlarmDefinitions())
            {
                #region Update the tree node.
                treeView.BeginUpdate();
                TreeNode node = new TreeNode(newRow.Name);
                node.Tag = newRow.ID;
                node.ImageIndex = (int)ImgList_TreeView.AlarmDigital;
                node.SelectedImageIndex = (int)ImgList_TreeView.AlarmDigital;
                i_tBaseNose.Nodes.Add(node);
                treeView.EndUpdate();
                #endregion
            }
            else
            {
                string sMsgText = "Failed to add new " + strTName + ".";
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs Finish, which reports the count reached so far and closes the form. Copies already
        /// made stay in the tree and the tables.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Finish();
        }
        /// <summary>
        /// Runs one top-level copy per tick and calls Finish once NumItems copies have been made.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the copy so that no new tick can start a second copy
            // while this one runs, for example while a MessageBox is pumping messages.
            timer1.Enabled = false;
            if (m_cntAdd < m_DataMultiply.NumItems)
            {
                // Post-increment passes the current index, 0 on the first tick, and then advances
                // it. With NumItems 3 the ticks copy 0, 1 and 2, and the fourth tick calls Finish.
                CopyProcessSingle(m_cntAdd++);                
                timer1.Enabled = true;
            }
            else
            {
                // NumItems has been reached. If NumItems is 0 or less, the first tick comes
                // straight here and reports 0 items.
                Finish();
            }
        }
        /// <summary>
        /// Shared end of a run, reached after the last copy or from Cancel.
        /// </summary>
        private void Finish()
        {
            timer1.Enabled = false;
            // Invoke from the UI thread runs SetBarFinish straight away, so the bar is full before
            // the modal message box appears.
            pgBar.Invoke(new EventHandler(pgBarFinish_ThreadUpdate));//更新畫面            
            // m_cntProcessIdx counts every Copy_ call, nested ones included. With bSubTree on,
            // copying a device with two items three times reports 9, not 3.
            string sMsgText = m_cntProcessIdx.ToString() + " items have successfully inserted!";
            string sMsgCaption = "Multiply Information";
            MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
        /// <summary>
        /// Makes copy number i. It builds the name and the address, then picks the Copy_ method by
        /// the selected node's ImageIndex. The selected node's parent is passed as the place for
        /// the copy and the selected node's Tag as the source ID. A false result or an exception
        /// shows an error and closes the form.
        /// </summary>
        private void CopyProcessSingle(int i)
        {
            bool bSuccess = false;
            string sTagText = "Unknown";
            try
            {
                System.Threading.Thread.Sleep(5);
                //=======產生名稱
                string strFmt = "";
                // Example: strBasicText "Tag", FirstNum 5, NumPlace 3 and i = 2 give iCalNum 7,
                // the format "000" and the name "Tag007". A number with more digits than NumPlace
                // is not cut, so 1234 gives "Tag1234". NumPlace 0 leaves an empty format, which
                // prints the plain number.
                int iCalNum = m_DataMultiply.FirstNum + i;
                for (int k = 0; k < m_DataMultiply.NumPlace; k++)
                {
                    strFmt += "0";
                }                    
                sTagText = m_DataMultiply.strBasicText + iCalNum.ToString(strFmt);
                //=======產生位址
                int iCalAddr = m_DataMultiply.FirstAddr + (i * m_DataMultiply.AddrIncrement);
                // Address example: FirstAddr 100, AddrIncrement 4 and i = 3 give 112; only the
                // data item branches use it. Branches test ImageIndex, not SelectedImageIndex, so
                // a selected folder still reads as FolderClose.
                if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Devices)//Devices
                {
                    // The copy goes to the selected node's parent, which makes it a sibling of the
                    // source.
                    bSuccess = Copy_Devices(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Ports)//Ports
                {
                    bSuccess = Copy_Ports(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Conversions)//Conversions
                {
                    bSuccess = Copy_Conversions(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Simulation)//SimSignals
                {
                    bSuccess = Copy_SimulationSignals(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }                    
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.FolderClose)//一般Folders
                {                        
                    Ralmerio.CompOPC.DataSetOPC.FoldersRow cFRow;
                    // The source folder's ParentID, its device, is needed to find nested folders.
                    // FindByID gives null for an unknown ID, and reading ParentID then throws into
                    // the catch below.
                    cFRow = m_compMDB.dataSet.Folders.FindByID((int)treeView.SelectedNode.Tag);
                    bSuccess = Copy_Folders(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, cFRow.ParentID);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)//Template1 Folders
                {
                    bSuccess = Copy_Template1FoldersRoot(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)//Template2 Folders
                {
                    bSuccess = Copy_Template2FoldersRoot(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FolderClose) //Template1Folders
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow cT1FRow;
                    cT1FRow = m_compMDB.dataSet.Template1Folders.FindByID((int)treeView.SelectedNode.Tag);
                    bSuccess = Copy_Template1Folders(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, cT1FRow.ParentID);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template2FolderClose)//Template2Folders
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow cT2FRow;
                    cT2FRow = m_compMDB.dataSet.Template2Folders.FindByID((int)treeView.SelectedNode.Tag);
                    bSuccess = Copy_Template2Folders(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, cT2FRow.ParentID);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AIOChOff) //DataItemRoot
                {
                    // Data items of all six tables share the AIOChOff image, so the table is
                    // chosen by the parent's image: device, folder, Template1 root or folder, or
                    // Template2 root or folder. A parent of any other kind leaves bSuccess false.
                    if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Devices)
                    {
                        bSuccess = Copy_DataItemsRoot(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag,iCalAddr);
                    }
                    else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.FolderClose)
                    {
                        bSuccess = Copy_DataItems(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag,iCalAddr);
                    }
                    else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
                    {
                        bSuccess = Copy_Template1DataItemsRoot(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, iCalAddr);
                    }
                    else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
                    {
                        bSuccess = Copy_Template1DataItems(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, iCalAddr);
                    }
                    else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)
                    {
                        bSuccess = Copy_Template2DataItemsRoot(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, iCalAddr);
                    }
                    else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FolderClose)
                    {
                        bSuccess = Copy_Template2DataItems(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag, iCalAddr);
                    }
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.DeviceParameters)//DeviceParameters
                {
                    bSuccess = Copy_DeviceParameters(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AlarmLimit)//LimitAlarmDefinitions
                {
                    bSuccess = Copy_LimitAlarmDefinitions(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                else if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AlarmDigital)//DigitalAlarmDefinitions
                {
                    bSuccess = Copy_DigitalAlarmDefinitions(sTagText, treeView.SelectedNode.Parent, (int)treeView.SelectedNode.Tag);
                }
                // False comes from any Copy_ failure and also from a selection whose image matched
                // no branch, so both end in this message.
                if (bSuccess == false)
                {
                    timer1.Enabled = false;
                    string sMsgText = "Failed to multiply the items.";
                    string sMsgCaption = "Error";
                    MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Covers errors such as a null SelectedNode, a Tag that does not unbox to int, or
                // a missing device or root ancestor. The message shown is the exception's own.
                timer1.Enabled = false;
                string sMsgText = ex.Message;
                string sMsgCaption = "Error";
                MessageBox.Show(sMsgText, sMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Builds the window icon from a bitmap resource. GetHicon makes a separate icon handle, so
        /// the using block can dispose the bitmap while the form keeps the icon.
        /// </summary>
        private void SetupIcons()
        {
            using (Bitmap bitmap = new Bitmap(Properties.Resources.p32_mutiply))
                this.Icon = Icon.FromHandle(bitmap.GetHicon());
        }
    }
}
