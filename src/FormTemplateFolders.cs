/*
 * Edits one template folder, its name and Simulate flag, stored as a row in either the
 * Template1Folders or the Template2Folders table of the dataset held by m_compMDB and shown as a
 * node in the shared tree view. One constructor opens an existing row by ID; the other works on a
 * placeholder node already in the tree and inserts a new row on Apply. Load fills the controls
 * through InitialConfiguration or RefreshConfiguration, both under the m_bRefreshConfiguration
 * guard so the control events they trigger do not count as user edits. Text changes, checkbox
 * changes and key presses go through IsModifiedState to enable Apply and Restore. Apply or Enter
 * calls NewOne for a new folder or ApplyDataSet for an existing one. On close, a new folder that
 * was never saved asks to save, and its placeholder node is removed unless the save succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
    public partial class FormTemplateFolders : Form
    {
        #region Member Declaration
        /// <summary>
        /// ID of the folder row being edited; -1 for a new folder until NewOne gives it the ID it
        /// allocated.
        /// </summary>
        int m_ID;
        TreeView treeView;
        ToolStripStatusLabel StatusLabelInfo;
        CompMDB m_compMDB;
        /// <summary>
        /// True while the form fills its own controls, so that the TextChanged and CheckedChanged
        /// handlers this triggers do not mark the data as modified.
        /// </summary>
        bool m_bRefreshConfiguration;
        /// <summary>
        /// Chooses the table for every read and write: true for Template1Folders, false for
        /// Template2Folders.
        /// </summary>
        bool m_bIsTemplate1Folders;
        /// <summary>
        /// True until NewOne saves the row; it switches Apply, Enter, Restore and close between
        /// insert behaviour and update behaviour.
        /// </summary>
        bool m_IsNew;
        /// <summary>
        /// The node that was selected when the form was built, kept because the tree selection can
        /// change later; for a new folder it is the placeholder that NewOne converts or that close
        /// and Restore remove.
        /// </summary>
        TreeNode m_inTreeNode;
        /// <summary>
        /// Set to true only by IsModifiedState(true) and cleared directly by RefreshConfiguration
        /// and InitialConfiguration; ConfirmApply reads it to decide whether to ask before closing.
        /// </summary>
        bool m_bIsModified;
        #endregion

        #region Public Member Function
        /// <summary>
        /// Opens an existing folder; the tree must have a selected node, which is assumed to be the
        /// node for i_ID.
        /// </summary>
        public FormTemplateFolders(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
        {
            InitializeComponent();
            m_compMDB = i_compMDB;
            this.treeView = i_treeView;
            this.StatusLabelInfo = i_StatusLabelInfo;
            this.m_ID = i_ID;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = false;
            m_bIsModified = false;

            // The selected node's image picks the table: the closed Template1 folder image means
            // Template1Folders, and any other image means Template2Folders.
            if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
            {
                m_bIsTemplate1Folders = true;
            }
            else
            {
                m_bIsTemplate1Folders = false;
            }
        }

        /// <summary>
        /// Opens a new folder; the selected node is the placeholder node for it, and the row ID
        /// stays -1 until it is saved.
        /// </summary>
        public FormTemplateFolders(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();
            this.m_compMDB = i_compMDB;
            this.treeView = i_treeView;
            this.StatusLabelInfo = i_StatusLabelInfo;
            this.m_ID = -1;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = true;
            m_bIsModified = false;

            // For a new folder the table is chosen by the placeholder image, NewTemplate1Folder,
            // not by the closed-folder image.
            if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.NewTemplate1Folder)
            {
                m_bIsTemplate1Folders = true;
            }
            else
            {
                m_bIsTemplate1Folders = false;
            }
        }

        void FormTemplateFolders_Load(object sender, EventArgs e)
        {
            // Any exception while filling the controls is shown in a message box, so the form
            // still opens.
            try
            {
                if (m_IsNew)
                {
                    InitialConfiguration();
                }
                else
                {
                    RefreshConfiguration();
                }
            }
            catch (System.Exception x)
            {
                string strErr = x.Message;
                const string caption = "Exception";
                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads the controls from the dataset row with ID m_ID, then resets the modified state;
        /// this is also how Restore discards edits to an existing folder.
        /// </summary>
        void RefreshConfiguration()
        {
            m_bIsModified = false;

            // Keeps the control assignments below from marking the form as modified.
            m_bRefreshConfiguration = true;

            // Refresh Configuration...
            DataRow[] foundRow;
            if (m_bIsTemplate1Folders)
            {
                // The filter compares ID with a quoted value; for m_ID 5 the expression is ID =
                // '5'.
                foundRow = m_compMDB.dataSet.Template1Folders.Select("ID = \'" + m_ID.ToString() + "\'");
            }
            else
            {
                foundRow = m_compMDB.dataSet.Template2Folders.Select("ID = \'" + m_ID.ToString() + "\'");
            }
            // Exactly one matching row is expected; with none or several, only the status label
            // changes and the controls keep their old values.
            if (foundRow.Length == 1)
            {
                if (m_bIsTemplate1Folders)
                {
                    DataSetOPC.Template1FoldersRow drFolder;
                    drFolder = (DataSetOPC.Template1FoldersRow)foundRow[0];
                    chbxSimulate.Checked = drFolder.Simulate;
                    txtName.Text = drFolder.Name;
                }
                else
                {
                    DataSetOPC.Template2FoldersRow drFolder;
                    drFolder = (DataSetOPC.Template2FoldersRow)foundRow[0];
                    chbxSimulate.Checked = drFolder.Simulate;
                    txtName.Text = drFolder.Name;
                }
            }
            else
            {
                StatusLabelInfo.Text = "Failed to refresh configuration! .";
            }
            m_bRefreshConfiguration = false;

            // The guard is off again here, so this call disables Apply and Restore.
            IsModifiedState(false);
        }
        #endregion

        /// <summary>
        /// Points the open form at another folder without recreating it; the table is chosen again
        /// from the current selection and the controls are reloaded, while m_IsNew and m_inTreeNode
        /// stay as they are.
        /// </summary>
        public void SetCurrencyManagerPos(int i_ID)
        {
            m_ID = i_ID;
            if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
            {
                m_bIsTemplate1Folders = true;
            }
            else
            {
                m_bIsTemplate1Folders = false;
            }
            this.RefreshConfiguration();
        }

        #region Private Member Function
        /// <summary>
        /// Ignored while the controls are being filled. Otherwise both buttons follow the argument,
        /// and m_bIsModified only ever goes to true here, because passing false does not clear it.
        /// </summary>
        void IsModifiedState(bool i_bModified)
        {
            if (!m_bRefreshConfiguration)
            {
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;
                if (i_bModified)
                {
                    m_bIsModified = true;
                }
            }
        }

        /// <summary>
        /// Saves the edited name and Simulate flag to the existing row. The steps are: check that
        /// the name is not empty, reject a name that a sibling folder already has, write the row,
        /// save the table through m_compMDB, call AddSequenceNum for the change-log sequence and
        /// save IDSequences, then rename the tree node. Returns false after showing a message if
        /// any step fails.
        /// </summary>
        bool ApplyDataSet()
        {
            try
            {
                if (!CheckInputName())
                {
                    return false;
                }

                if (m_bIsTemplate1Folders)
                {
                    DataRow[] foundRow;
                    // Looks up the row being edited; the sibling scan below compares every row of
                    // the table with it.
                    foundRow = m_compMDB.dataSet.Template1Folders.Select("ID = \'" + m_ID.ToString() + "\'");
                    if (foundRow.Length == 1)
                    {
                        DataSetOPC.Template1FoldersRow drFolder;
                        drFolder = (DataSetOPC.Template1FoldersRow)foundRow[0];

                        //check same name;
                        for (int j = 0; j < m_compMDB.dataSet.Template1Folders.Rows.Count; j++)
                        {
                            bool isSameParent = false;
                            // Two rows count as siblings when both have a RecursiveParentID and
                            // the values match, or when both have none and their ParentID values
                            // match. For example, RecursiveParentID 7 against 7 is a sibling,
                            // while 7 against null never is.
                            if (!m_compMDB.dataSet.Template1Folders[j].IsRecursiveParentIDNull() && !drFolder.IsRecursiveParentIDNull())
                            {
                                if (m_compMDB.dataSet.Template1Folders[j].RecursiveParentID == drFolder.RecursiveParentID)
                                {
                                    isSameParent = true;
                                }
                            }
                            else if (m_compMDB.dataSet.Template1Folders[j].IsRecursiveParentIDNull() && drFolder.IsRecursiveParentIDNull())
                            {
                                if (m_compMDB.dataSet.Template1Folders[j].ParentID == drFolder.ParentID)
                                {
                                    isSameParent = true;
                                }
                            }
                            else
                            {
                                isSameParent = false;
                            }
                            
                            // The row being edited is skipped, so saving it again under its
                            // unchanged name is not reported as a duplicate.
                            if (m_compMDB.dataSet.Template1Folders[j].ID != this.m_ID)
                            {
                                // The name comparison uses string equality, so it is
                                // case-sensitive: "Data" and "data" are both allowed under one
                                // parent.
                                if (isSameParent && txtName.Text == m_compMDB.dataSet.Template1Folders[j].Name)
                                {
                                    // The message builds a path from the selected node's parent,
                                    // so the selected node is expected to have a parent.
                                    string strErr = "Can\'t update Template Folder \'" + "\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "\'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                                    const string caption = "Error";
                                    MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }

                        // BeginEdit and EndEdit apply the name and flag to the row as a single
                        // edit.
                        drFolder.BeginEdit();
                        drFolder.Name = txtName.Text;
                        drFolder.Simulate = chbxSimulate.Checked;
                        drFolder.EndEdit();
                        // The change-log sequence and IDSequences are touched only after the
                        // folder table has saved successfully.
                        if (m_compMDB.UpdateData_Template1Folders())
                        {
                            // Update $ChangeLog when Folders has modified...
                            m_compMDB.AddSequenceNum("$Template1Folders");
                            m_compMDB.UpdateData_IDSequences();

                            this.IsModifiedState(false);
                            // Keeps the tree label in step with the saved name.
                            treeView.SelectedNode.Text = txtName.Text;
                            // Reloading clears m_bIsModified and disables the buttons again.
                            this.RefreshConfiguration();
                        }
                        else
                        {
                            string strErr = "Failed to apply setting.";
                            const string caption = "Error";
                            MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        // The row for m_ID could not be found, so nothing is written.
                        string strErr = "Failed to apply setting. Can not get the information of database!";
                        const string caption = "Error";
                        MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    DataRow[] foundRow;
                    // Same steps as the Template1 branch, run against Template2Folders and the
                    // $Template2Folders sequence.
                    foundRow = m_compMDB.dataSet.Template2Folders.Select("ID = \'" + m_ID.ToString() + "\'");
                    if (foundRow.Length == 1)
                    {
                        DataSetOPC.Template2FoldersRow drFolder;
                        drFolder = (DataSetOPC.Template2FoldersRow)foundRow[0];

                        //check same name;
                        for (int j = 0; j < m_compMDB.dataSet.Template2Folders.Rows.Count; j++)
                        {
                            bool isSameParent = false;
                            // Same sibling rule as above: RecursiveParentID when both rows have
                            // one, ParentID when neither does.
                            if (!m_compMDB.dataSet.Template2Folders[j].IsRecursiveParentIDNull() && !drFolder.IsRecursiveParentIDNull())
                            {
                                if (m_compMDB.dataSet.Template2Folders[j].RecursiveParentID == drFolder.RecursiveParentID)
                                {
                                    isSameParent = true;
                                }
                            }
                            else if (m_compMDB.dataSet.Template2Folders[j].IsRecursiveParentIDNull() && drFolder.IsRecursiveParentIDNull())
                            {
                                if (m_compMDB.dataSet.Template2Folders[j].ParentID == drFolder.ParentID)
                                {
                                    isSameParent = true;
                                }
                            }
                            else
                            {
                                isSameParent = false;
                            }

                            // Excludes the edited row itself from the duplicate check.
                            if (m_compMDB.dataSet.Template2Folders[j].ID != this.m_ID)
                            {
                                if (isSameParent && txtName.Text == m_compMDB.dataSet.Template2Folders[j].Name)
                                {
                                    string strErr = "Can\'t update Template Folder \'" + "\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "\'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                                    const string caption = "Error";
                                    MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }

                        drFolder.BeginEdit();
                        drFolder.Name = txtName.Text;
                        drFolder.Simulate = chbxSimulate.Checked;
                        drFolder.EndEdit();
                        if (m_compMDB.UpdateData_Template2Folders())
                        {
                            // Update $ChangeLog when Folders has modified...
                            m_compMDB.AddSequenceNum("$Template2Folders");
                            m_compMDB.UpdateData_IDSequences();

                            // Disables Apply and Restore after the save.
                            this.IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string strErr = "Failed to apply setting.";
                            const string caption = "Error";
                            MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        string strErr = "Failed to apply setting. Can not get the information of database!";
                        const string caption = "Error";
                        MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception x)
            {
                // Any exception from the lookup, the edit or the save is shown and reported as a
                // failed save.
                string strErr = x.Message;
                const string caption = "Error";
                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Only an empty name is rejected; a name made only of spaces passes. The text box limits
        /// input to 50 characters.
        /// </summary>
        bool CheckInputName()
        {
            if (txtName.Text.Length == 0)
            {
                // The path in the message comes from the selected node's parent, as in the
                // duplicate message.
                string strErr = "Can\'t update Folder \'" + "\\\\" + treeView.SelectedNode.Parent.FullPath + "\\<empty>\'. Value in field \'Name\' is require.";
                const string caption = "Error";
                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region Event Handle
        /// <summary>
        /// Every key press, Enter included, first marks the form as modified, so the Enabled check
        /// below passes as soon as a key has been pressed. Enter then saves by insert or update,
        /// depending on m_IsNew; the result of the save is not used.
        /// </summary>
        void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {
            // set isModified flag...
            this.IsModifiedState(true);
            if (e.KeyChar == '\r') // '\r' for Enter key...
            {
                if (btnApply.Enabled == true)
                {
                    if (m_IsNew)
                    {
                        this.NewOne();
                    }
                    else
                    {
                        this.ApplyDataSet();
                    }
                }
            }
        }

        void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses in the name box share the Enter-to-apply handling.
            this.ctlKeyPressEnterApply(e);
        }

        /// <summary>
        /// Any text change, including one caused by typing, enables Apply and Restore unless the
        /// guard is set.
        /// </summary>
        void txt_TextChanged(object sender, EventArgs e)
        {
            // set isModified flag...
            this.IsModifiedState(true);
        }

        /// <summary>
        /// For a new folder, Restore discards the placeholder: it moves the selection to the
        /// parent, then removes the node. It also clears m_bIsModified so that a later close does
        /// not ask to save. For an existing folder it reloads the saved values.
        /// </summary>
        void btnReset_Click(object sender, EventArgs e)
        {
            // Reset Setting...
            if (m_IsNew)
            {
                m_bIsModified = false;
                // The selection moves to the parent first, while the placeholder still has one.
                this.treeView.SelectedNode = m_inTreeNode.Parent;
                // Parent is null once the node is already out of the tree; after a removal here
                // the close handler finds it null and does not remove it again.
                if (m_inTreeNode.Parent != null)
                {
                    m_inTreeNode.Remove();
                }
            }
            else
            {
                this.RefreshConfiguration();
            }
        }

        /// <summary>
        /// Same choice as Enter: insert while the folder is new, update afterwards.
        /// </summary>
        void btnApply_Click(object sender, EventArgs e)
        {
            // Apply 
            if (m_IsNew)
            {
                this.NewOne();
            }
            else
            {
                this.ApplyDataSet();
            }
        }
        #endregion



        /// <summary>
        /// Toggling Simulate counts as an edit.
        /// </summary>
        private void chbxSimulate_CheckedChanged(object sender, EventArgs e)
        {
            // set isModified flag...
            this.IsModifiedState(true);
        }

        #region Event Handle
        /// <summary>
        /// Enter pressed on the checkbox also applies.
        /// </summary>
        void cbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ctlKeyPressEnterApply(e);
        }
        #endregion

        #region Private Member Function
        /// <summary>
        /// Fills the defaults for a new folder under the guard, then enables both buttons directly,
        /// because IsModifiedState(false) would disable them. The folder can then be saved as
        /// "NewFolder" or discarded without any edit. m_bIsModified stays false, so closing without
        /// an edit removes the placeholder without asking.
        /// </summary>
        void InitialConfiguration()
        {
            this.m_bRefreshConfiguration = true;
            
            this.txtName.Text = "NewFolder";
            this.chbxSimulate.Checked = false;

            this.m_bRefreshConfiguration = false;

            this.btnApply.Enabled = true;
            this.btnReset.Enabled = true;

            this.m_bIsModified = false;
        }
        #endregion

        /// <summary>
        /// Public so the hosting code can move keyboard focus to the name box.
        /// </summary>
        public void Focus_txtName()
        {
            this.txtName.Focus();
        }

        /// <summary>
        /// The order matters. ConfirmApply may save through NewOne, which sets m_IsNew to false,
        /// and then the second check keeps the node. If the user answers No or the save fails, the
        /// placeholder is removed from the tree.
        /// </summary>
        private void FormTemplateFolders_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Apply data when Form Close...
            if (m_IsNew)
            {
                this.ConfirmApply();
            }

            // Remove TreeNode when New profile is not, but closed...
            if (m_IsNew)
            {
                // Batches the removal into a single tree repaint.
                treeView.BeginUpdate();
                // The node may already be out of the tree, for example after Restore.
                if (m_inTreeNode.Parent != null)
                {
                    m_inTreeNode.Remove();
                }
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Asks only when m_bIsModified is set. On Yes it saves by insert or update, but does not
        /// check the result, so a failed save still lets the close finish.
        /// </summary>
        private void ConfirmApply()
        {
            if (this.m_bIsModified)
            {
                string strErr = "The data has been changed." + "\n" + "Do you want to save the changes?";
                const string caption = "Confirm";
                if (MessageBox.Show(strErr, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (m_IsNew)
                    {
                        this.NewOne();
                    }
                    else
                    {
                        this.ApplyDataSet();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a new row for the placeholder node. It rejects a name that a sibling node
        /// already shows, then takes the folder ID and the change-log Sequence from IDSequences and
        /// saves both counters. It sets ParentID and RecursiveParentID from the tree, adds and
        /// saves the row, and then turns the placeholder into a normal folder node. Returns false
        /// after a message on any failure.
        /// </summary>
        bool NewOne()
        {
            try
            {
                if (!CheckInputName())
                {
                    return false;
                }

                if (m_bIsTemplate1Folders)
                {
                    //check same name;
                    for (int j = 0; j < treeView.SelectedNode.Parent.Nodes.Count; j++)
                    {
                        // Duplicates are checked against the labels of the sibling nodes in the
                        // tree, not against the dataset. Nodes that still show the new-folder
                        // image, including this placeholder, are skipped.
                        if (treeView.SelectedNode.Parent.Nodes[j].ImageIndex != (int)ImgList_TreeView.NewTemplate1Folder)
                        {
                            if (txtName.Text == treeView.SelectedNode.Parent.Nodes[j].Text)
                            {
                                string strErr = "Can\'t insert Folder \'" + "\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "\'. Folder with the name you specified already exists. Specify a different Folder name.";
                                const string caption = "Error";
                                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }

                    DataSetOPC.IDSequencesDataTable dtIDSeq = m_compMDB.dataSet.IDSequences;
                    DataSetOPC.Template1FoldersDataTable dtFolder = m_compMDB.dataSet.Template1Folders;
                    DataSetOPC.Template1FoldersRow drFolder;

                    drFolder = dtFolder.NewTemplate1FoldersRow();
                    drFolder.BeginEdit();
                    drFolder.Name = txtName.Text;
                    drFolder.Simulate = chbxSimulate.Checked;
                    // Folder.ID = IDSequences[Folders].ID++
                    DataSetOPC.IDSequencesRow IDSeqRow;
                    // Takes the next folder ID from the counter row named Template1Folders: if
                    // that counter holds 12, the new folder gets ID 12 and the counter becomes 13.
                    IDSeqRow = dtIDSeq.FindBySeqName("Template1Folders");
                    drFolder.ID = IDSeqRow.ID;
                    IDSeqRow.ID += 1;
                    // ParentID is the Tag of the Template1 root node above the placeholder, found
                    // by GetFolderParentID.
                    drFolder.ParentID = GetFolderParentID(m_inTreeNode);
                    // Folder.Sequence = IDSequences[ChangeLog].ID++
                    IDSeqRow = dtIDSeq.FindBySeqName("$Template1Folders");
                    // The Sequence value comes from the $Template1Folders counter row, which is
                    // incremented the same way.
                    drFolder.Sequence = IDSeqRow.ID;
                    IDSeqRow.ID += 1;
                    // IDSequences is saved here, before the folder row is added, so both counter
                    // values stay used even if the insert below fails.
                    m_compMDB.UpdateData_IDSequences();
                    // When the direct parent is a Template1 folder node, its Tag, the parent
                    // folder's ID, becomes RecursiveParentID. Directly under the root it stays
                    // null, which is how ApplyDataSet tells top-level siblings apart by ParentID.
                    if (m_inTreeNode.Parent.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
                    {
                        drFolder.RecursiveParentID = (int)m_inTreeNode.Parent.Tag;
                    }
                    else
                    {
                        drFolder.SetRecursiveParentIDNull();
                    }

                    drFolder.EndEdit();
                    // The row only joins the table here, after EndEdit, so a failed save can take
                    // it out again.
                    dtFolder.AddTemplate1FoldersRow(drFolder);
                    if (m_compMDB.UpdateData_Template1Folders())
                    {
                        // After the save succeeds, the placeholder becomes a normal folder node:
                        // its label, regular font, closed and open images, and a Tag holding the
                        // new ID. m_IsNew goes false, so later applies update this row and closing
                        // keeps the node.
                        this.IsModifiedState(false);
                        m_ID = drFolder.ID;
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Template1FolderClose;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Template1FolderOpen;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        // Reloading by the new m_ID confirms the row can be found and clears the
                        // modified state.
                        this.RefreshConfiguration();
                    }
                    else
                    {
                        // The unsaved row is taken back out of the in-memory table; the
                        // placeholder node stays, so the user can try again.
                        dtFolder.RemoveTemplate1FoldersRow(drFolder);
                        string strErr = "Failed to add new template folder.";
                        const string caption = "Error";
                        MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    //check same name;
                    for (int j = 0; j < treeView.SelectedNode.Parent.Nodes.Count; j++)
                    {
                        // Same sibling-label check, skipping nodes that show the
                        // NewTemplate2Folder image.
                        if (treeView.SelectedNode.Parent.Nodes[j].ImageIndex != (int)ImgList_TreeView.NewTemplate2Folder)
                        {
                            if (txtName.Text == treeView.SelectedNode.Parent.Nodes[j].Text)
                            {
                                string strErr = "Can\'t insert Folder \'" + "\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "\'. Folder with the name you specified already exists. Specify a different Folder name.";
                                const string caption = "Error";
                                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }

                    DataSetOPC.IDSequencesDataTable dtIDSeq = m_compMDB.dataSet.IDSequences;
                    DataSetOPC.Template2FoldersDataTable dtFolder = m_compMDB.dataSet.Template2Folders;
                    DataSetOPC.Template2FoldersRow drFolder;

                    drFolder = dtFolder.NewTemplate2FoldersRow();
                    drFolder.BeginEdit();
                    drFolder.Name = txtName.Text;
                    drFolder.Simulate = chbxSimulate.Checked;
                    // Folder.ID = IDSequences[Folders].ID++
                    DataSetOPC.IDSequencesRow IDSeqRow;
                    // ID allocation from the Template2Folders counter, in the same way as for
                    // Template1.
                    IDSeqRow = dtIDSeq.FindBySeqName("Template2Folders");
                    drFolder.ID = IDSeqRow.ID;
                    IDSeqRow.ID += 1;
                    drFolder.ParentID = GetFolderParentID(m_inTreeNode);
                    // Folder.Sequence = IDSequences[ChangeLog].ID++
                    IDSeqRow = dtIDSeq.FindBySeqName("$Template2Folders");
                    drFolder.Sequence = IDSeqRow.ID;
                    IDSeqRow.ID += 1;
                    // The counters are saved before the row is inserted, as in the Template1
                    // branch.
                    m_compMDB.UpdateData_IDSequences();
                    // A parent shown as a closed Template2 folder supplies RecursiveParentID;
                    // otherwise it stays null.
                    if (m_inTreeNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FolderClose)
                    {
                        drFolder.RecursiveParentID = (int)m_inTreeNode.Parent.Tag;
                    }
                    else
                    {
                        drFolder.SetRecursiveParentIDNull();
                    }

                    drFolder.EndEdit();
                    dtFolder.AddTemplate2FoldersRow(drFolder);
                    if (m_compMDB.UpdateData_Template2Folders())
                    {
                        // Converts the placeholder into a saved Template2 folder node, in the same
                        // way as for Template1.
                        this.IsModifiedState(false);
                        m_ID = drFolder.ID;
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Template2FolderClose;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Template2FolderOpen;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        this.RefreshConfiguration();
                    }
                    else
                    {
                        // Removes the row that could not be saved.
                        dtFolder.RemoveTemplate2FoldersRow(drFolder);
                        string strErr = "Failed to add new template folder.";
                        const string caption = "Error";
                        MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception x)
            {
                // Exceptions, including those from a missing counter row or a cast of a Tag, are
                // shown and reported as a failed insert.
                string strErr = x.Message;
                const string caption = "Exception";
                MessageBox.Show(strErr, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Walks up from tNode until it reaches the root node for the current table, and returns
        /// that root's Tag as an int. For a placeholder under folder A under a root tagged 3, the
        /// walk goes placeholder, A, root and returns 3. If there is no such ancestor, tNode
        /// becomes null and the exception is reported by NewOne's catch.
        /// </summary>
        private int GetFolderParentID(TreeNode tNode)
        {
            if (m_bIsTemplate1Folders)
            {
                if (tNode.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
                {
                    return (int)tNode.Tag;
                }
                else
                {
                    return GetFolderParentID(tNode.Parent);
                }
            }
            else
            {
                // Same walk for the Template2 tree, stopping at the Template2 root image.
                if (tNode.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)
                {
                    return (int)tNode.Tag;
                }
                else
                {
                    return GetFolderParentID(tNode.Parent);
                }
            }
        }
    }
}
