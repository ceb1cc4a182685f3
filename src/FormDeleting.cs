/*
 * A modal dialog that deletes the rows behind the list view's selected items from the
 * configuration dataset, then writes the changed tables back through CompMDB and removes the
 * matching child nodes under the tree's selected node. A 10 ms timer handles one selected item per
 * tick. Each tick calls DeleteOne, which only marks the row deleted in memory and advances the
 * progress bar. When every item is reached, or Cancel is pressed, Finish calls DeleteOneSucceed
 * once per kind of item to save that kind's table and the ID sequences, then updates the tree and
 * reports the count. m_cntDel, m_failedDel and the two alarm flags carry state from the ticks to
 * Finish.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ralmerio.CompOPC;

namespace IxviRa
{            
    /// <summary>
    /// 删除选中项目
    /// </summary>
    public class FormDeleting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Position of the next selected list item to process, which is also how many items the
        /// timer has reached. It is the absolute value fed to the progress bar, and Finish uses it
        /// as the bound of both its passes.
        /// </summary>
        private int m_cntDel;
        /// <summary>
        /// Indices of the selected list items whose delete failed; their rows and nodes stay.
        /// </summary>
        private List<int> m_failedDel = new List<int>();

        // 选中
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;        
        /// <summary>
        /// The configuration database. DeleteOne edits the rows of its dataSet, and
        /// DeleteOneSucceed saves and reloads its tables through the UpdateData_ and LoadData_
        /// calls.
        /// </summary>
        private Ralmerio.CompOPC.CompMDB m_compMDB;
        /// <summary>
        /// Items are read by position in SelectedItems on every tick and again in Finish, and
        /// m_failedDel stores those positions. The selection must therefore not change while the
        /// dialog runs.
        /// </summary>
        private System.Windows.Forms.ListView listView;

        /// <summary>
        /// Set when a limit alarm row has been marked deleted and not yet saved. The digital alarm
        /// branch of DeleteOne saves the limit alarm table and clears this flag.
        /// </summary>
        private bool m_withLimitAlarm;
        /// <summary>
        /// Set once any digital alarm row is marked deleted. Nothing in this class clears it, and
        /// while it is set DeleteOneSucceed saves the digital table for the limit alarm kind.
        /// </summary>
        private bool m_withDigitalAlarm;

        private System.ComponentModel.IContainer components;       
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Runs at a 10 ms interval on the UI thread. Each tick deletes one item, so the dialog
        /// repaints and Cancel can be clicked between items.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar pgBar;

      
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="i_compMDB">配置数据库</param>
        /// <param name="i_treeView">数据树形图</param>
        /// <param name="i_StatusLabelInfo">状态显示栏</param>
        /// <param name="i_listView">数据列表图</param>
        public FormDeleting(ref CompMDB i_compMDB, 
                                  ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, ref ListView i_listView)
        {
            InitializeComponent();
            this.m_compMDB = i_compMDB;
            this.treeView = i_treeView;
            this.StatusLabelInfo = i_StatusLabelInfo;
            this.listView = i_listView;
            this.pgBar.Minimum = 0;
            // The extra step keeps the bar short of full until SetBarFinish runs. With 3 selected
            // items, Maximum is 4; the bar shows 1, 2 and 3 as items succeed, and 4 only when
            // Finish sets it.
            this.pgBar.Maximum = this.listView.SelectedItems.Count + 1;
            this.m_cntDel = 0;
        }
        private void FormDeleting_Load(object sender, EventArgs e)
        {
            // Deletion starts only after the form has loaded, on the first tick.
            this.timer1.Enabled = true;
        }

        private void FormDeleting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer once the form closes, so no tick touches the list after Close.
            this.timer1.Enabled = false;
        }

        /// <summary>
        /// 升级进度条
        /// </summary>
        /// <param name="i_iValue">进度增量</param>
        public void IncreaseBar(int i_iValue)
        {
            // The argument is an absolute position, not an increment. Values above Maximum are
            // clamped to Maximum.
            if (i_iValue > this.pgBar.Maximum)
            {
                this.pgBar.Value = this.pgBar.Maximum;
            }
            else
            {
                this.pgBar.Value = i_iValue;
            }
            // Forces an immediate repaint, because the UI thread goes straight on to the next
            // deletion.
            this.pgBar.Update();
        }

        /// <summary>
        /// 设定进度条满格
        /// </summary>
        public void SetBarFinish()
        {
            this.pgBar.Value = this.pgBar.Maximum;
            this.pgBar.Update();
        }

        /// <summary>
        /// 进度条升级事件
        /// </summary>
        public void pgBar_ThreadUpdate(object sender, EventArgs e)
        {
            // m_cntDel has already been incremented by timer1_Tick, so after the first item
            // succeeds this passes 1.
            this.IncreaseBar(this.m_cntDel);
        }

        public void pgBarFinish_ThreadUpdate(object sender, EventArgs e)
        {
            this.SetBarFinish();
        }

        /// <summary>
        /// 删除指定的1个item，修改指定的cnt信息
        /// </summary>
        /// <param name="imgIdx">目标item</param>
        /// <param name="iID">目标serial</param>
        /// <param name="imgIdx_Parent">父item</param>
        /// <returns>成功返回true，反之为false</returns>
        public bool DeleteOne(int imgIdx, int iID, int imgIdx_Parent)
        {
            // Picks the table from the item's image index. Each branch looks the row up by ID and
            // calls DataRow.Delete, which only marks the row in the dataset; nothing reaches the
            // database until DeleteOneSucceed runs in Finish.
            if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfPortSetting)
            {
                // 删除端口
                DataSetOPC.PortsRow rowPort = this.m_compMDB.dataSet.Ports.FindByID(iID);
                rowPort.Delete();                             
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDevice)
            {
                // 删除设备
                DataSetOPC.DevicesRow rowDevice = this.m_compMDB.dataSet.Devices.FindByID(iID);
                rowDevice.Delete();                   
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfBranch)
            {
                // 删除分支folder
                DataSetOPC.FoldersRow rowFolder = this.m_compMDB.dataSet.Folders.FindByID(iID);
                rowFolder.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfValueConv)
            {
                // 删除转换集
                DataSetOPC.ConversionsRow rowConver = this.m_compMDB.dataSet.Conversions.FindByID(iID);
                rowConver.Delete();                             
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfSimuSignals)
            {
                // 删除仿真信号
                DataSetOPC.SimulationSignalsRow rowSignal = this.m_compMDB.dataSet.SimulationSignals.FindByID(iID);
                rowSignal.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Branch)
            {
                // 删除Template1Branch
                DataSetOPC.Template1FoldersRootRow row = this.m_compMDB.dataSet.Template1FoldersRoot.FindByID(iID);
                row.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Branch)
            {
                // 删除Template2Branch
                DataSetOPC.Template2FoldersRootRow row = this.m_compMDB.dataSet.Template2FoldersRoot.FindByID(iID);
                row.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Parameters)
            {
                // 删除Template1Parameters
                DataSetOPC.Template1FoldersRow row = this.m_compMDB.dataSet.Template1Folders.FindByID(iID);
                row.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Parameters)
            {
                // 删除Template2Parameters
                DataSetOPC.Template2FoldersRow row = this.m_compMDB.dataSet.Template2Folders.FindByID(iID);
                row.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfData)
            {
                // 删除数据项
                if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDevice)
                {
                    // A data item can live in one of six tables. The kind of the parent tree node
                    // decides which one is used.
                    DataSetOPC.DataItemsRootRow rowDataItem = this.m_compMDB.dataSet.DataItemsRoot.FindByID(iID);
                    rowDataItem.Delete();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfBranch)
                {
                    DataSetOPC.DataItemsRow rowDataItem = this.m_compMDB.dataSet.DataItems.FindByID(iID);
                    rowDataItem.Delete();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Branch)
                {
                    DataSetOPC.Template1DataItemsRootRow rowDataItem1 = this.m_compMDB.dataSet.Template1DataItemsRoot.FindByID(iID);
                    rowDataItem1.Delete();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Parameters)
                {
                    DataSetOPC.Template1DataItemsRow rowDataItem1 = this.m_compMDB.dataSet.Template1DataItems.FindByID(iID);
                    rowDataItem1.Delete();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Branch)
                {
                    DataSetOPC.Template2DataItemsRootRow rowDataItem2 = this.m_compMDB.dataSet.Template2DataItemsRoot.FindByID(iID);
                    rowDataItem2.Delete();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Parameters)
                {
                    DataSetOPC.Template2DataItemsRow rowDataItem2 = this.m_compMDB.dataSet.Template2DataItems.FindByID(iID);
                    rowDataItem2.Delete();
                }
                else
                {
                    // Any other parent kind leaves all rows untouched and counts the item as
                    // failed.
                    return false;
                }
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfParameter)
            {
                // 删除设备参数
                DataSetOPC.DeviceParametersRow rowDeviceParameter = this.m_compMDB.dataSet.DeviceParameters.FindByID(iID);
                rowDeviceParameter.Delete();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfLimitAlarm)
            {
                // 删除上下限警报定义
                DataSetOPC.LimitAlarmDefinitionsRow rowLimitAlarm = this.m_compMDB.dataSet.LimitAlarmDefinitions.FindByID(iID);
                rowLimitAlarm.Delete();

                // Records that a limit alarm deletion is pending, for the digital alarm branch
                // below and for DeleteOneSucceed.
                this.m_withLimitAlarm = true;
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDigitalAlarm)
            {
                // 删除数字警报
                if (this.m_withLimitAlarm)
                {
                    // Before the digital alarm row is marked, pending limit alarm deletions are
                    // saved and the ID sequences written. The flag is cleared so that this save
                    // runs once for each group of limit alarms.
                    this.m_withLimitAlarm = false;
                    bool bSucceed = this.m_compMDB.UpdateData_LimitAlarmDefinitions();
                    if(bSucceed)
                    {
                            this.m_compMDB.UpdateData_IDSequences();
                    }
                    else 
                    {
                        // If the limit alarm save fails, the digital row is left unmarked and the
                        // item is reported as failed.
                        return false;
                    }
                }
                DataSetOPC.DigitalAlarmDefinitionsRow rowDigitalAlarm = this.m_compMDB.dataSet.DigitalAlarmDefinitions.FindByID(iID);
                rowDigitalAlarm.Delete();

                // Switches how DeleteOneSucceed saves the limit alarm kind.
                this.m_withDigitalAlarm = true;
            }
            else
            {                                     
                // Unknown image indexes delete nothing and count as failed.
                return false;               
            }
            return true;
        }

        /// <summary>
        /// 删除成功，更新数据库
        /// </summary>
        /// <param name="imgIdx">目标item</param>
        /// <param name="imgIdx_Parent">目标父item</param>
        /// <returns>成功返回true，反之false</returns>
        public bool DeleteOneSucceed(int imgIdx, int imgIdx_Parent)
        {
            // Each branch saves one table and reports success through this value. Any LoadData_
            // calls that follow run whether or not the save succeeded.
            bool bSucceed = false;

            if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfPortSetting)
            {
                // 删除端口
                bSucceed = this.m_compMDB.UpdateData_Ports();

                // After the ports table is saved, the device, folder and data item tables are
                // loaded again through CompMDB.
                this.m_compMDB.LoadData_DataItems();
                this.m_compMDB.LoadData_DataItemsRoot();
                this.m_compMDB.LoadData_Folders();
                this.m_compMDB.LoadData_Devices();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDevice)
            {
                // 删除设备
                bSucceed = this.m_compMDB.UpdateData_Devices();

                // Devices reload the same dependent tables as ports, except the device table
                // itself.
                this.m_compMDB.LoadData_DataItems();
                this.m_compMDB.LoadData_DataItemsRoot();
                this.m_compMDB.LoadData_Folders();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfBranch)
            {
                // 删除分支folder
                bSucceed = this.m_compMDB.UpdateData_Folders();
                this.m_compMDB.LoadData_DataItems();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfValueConv)
            {
                // 删除转换集
                bSucceed = this.m_compMDB.UpdateData_Conversions();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfSimuSignals)
            {
                // 删除仿真信号
                bSucceed = this.m_compMDB.UpdateData_SimulatoinSignals();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Branch)
            {
                // 删除Template1Branch
                bSucceed = this.m_compMDB.UpdateData_Template1FoldersRoot();

                // A Template1 root branch reloads its folders and both of its data item tables.
                // The Template2 branch below does the same for its own tables.
                this.m_compMDB.LoadData_Template1DataItems();
                this.m_compMDB.LoadData_Template1DataItemsRoot();
                this.m_compMDB.LoadData_Template1Folders();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Branch)
            {
                // 删除Template2Branch
                bSucceed = this.m_compMDB.UpdateData_Template2FoldersRoot();

                this.m_compMDB.LoadData_Template2DataItems();
                this.m_compMDB.LoadData_Template2DataItemsRoot();
                this.m_compMDB.LoadData_Template2Folders();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Parameters)
            {
                // 删除Template1Parameters
                bSucceed = this.m_compMDB.UpdateData_Template1Folders();

                this.m_compMDB.LoadData_Template1DataItems();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Parameters)
            {
                // 删除Template2Parameters
                bSucceed = this.m_compMDB.UpdateData_Template2Folders();

                this.m_compMDB.LoadData_Template2DataItems();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfData)
            {
                // 删除数据项数据库
                if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDevice)
                {
                    // Uses the same parent-kind mapping as DeleteOne, so the table saved here is
                    // the table that was edited there.
                    bSucceed = this.m_compMDB.UpdateData_DataItemsRoot();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfBranch)
                {
                    bSucceed = this.m_compMDB.UpdateData_DataItems();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Branch)
                {                    
                    bSucceed = this.m_compMDB.UpdateData_Template1DataItemsRoot();                    
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate1Parameters)
                {                                       
                    bSucceed = this.m_compMDB.UpdateData_Template1DataItems();
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Branch)
                {
                    bSucceed = this.m_compMDB.UpdateData_Template2DataItemsRoot();                    
                }
                else if (imgIdx_Parent == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfTemplate2Parameters)
                {
                    bSucceed = this.m_compMDB.UpdateData_Template2DataItems();                    
                }
                else
                {
                    return false;
                }
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfParameter)
            {
                // 设备参数
                bSucceed = this.m_compMDB.UpdateData_DeviceParameters();
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfLimitAlarm)
            {
                // 上下限警报定义
                if (this.m_withDigitalAlarm)
                {
                    // When m_withDigitalAlarm is set, this kind writes the digital alarm table,
                    // not the limit alarm table. Limit alarm deletions made before a digital one
                    // were already saved inside DeleteOne.
                    bSucceed = this.m_compMDB.UpdateData_DigitalAlarmDefinitions();                    
                }
                else
                {
                    bSucceed = this.m_compMDB.UpdateData_LimitAlarmDefinitions();
                }
            }
            else if (imgIdx == (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfDigitalAlarm)
            {
                // 数字警报定义
                bSucceed = this.m_compMDB.UpdateData_DigitalAlarmDefinitions();
            }
            else
            {
                // An unknown kind saves nothing and makes Finish report failure.
                return false;
            }
            if (bSucceed)
            {                
                // ID sequences are written only after a successful table save.
                this.m_compMDB.UpdateData_IDSequences();
            }
            
            return bSucceed;
        }
        /// <summary>
        /// 定时器响应事件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off during the work so that no new tick can start while a MessageBox
            // from this tick is open.
            this.timer1.Enabled = false;
            
            // 删除进程
            if (this.m_cntDel < this.listView.SelectedItems.Count)
            {
                // The post-increment hands item m_cntDel to the worker and makes m_cntDel count it
                // before the bar update reads it.
                DeleteProcessSingle(this.m_cntDel++);
                this.timer1.Enabled = true;
                return;
            }
            // All items have been reached; the timer stays off and Finish saves and cleans up.
            Finish();
        }

        private void DeleteProcessSingle(int i)
        {
            // The item's Tag must hold the row ID as a boxed int for this cast to work.
            int imgIdx = this.listView.SelectedItems[i].ImageIndex;  // 目标节点图号
            int iserial = (int)this.listView.SelectedItems[i].Tag;  // 目标节点序号
            // Every item shares the same parent kind: the tree's selected node.
            int imgIdxParent = this.treeView.SelectedNode.ImageIndex;
            
            if (DeleteOne(imgIdx, iserial, imgIdxParent) == false)
            {
                string strText = "Failed to delete " + this.listView.SelectedItems[i].Text
                    + ". Can not set the configuration of database!";

                string strCaption = "Error";

                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Recording the position lets Finish skip saving for it, keep its tree node, and
                // leave it out of the success count. The progress bar is not advanced for it.
                this.m_failedDel.Add(i);
                return;
            }
            // The tick already runs on the UI thread, so Invoke runs the bar update right away.
            this.pgBar.Invoke (new EventHandler(pgBar_ThreadUpdate));
        }

        /// <summary>
        /// 按钮取消按下时的响应事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Runs the same save and clean-up pass as normal completion, limited to the m_cntDel
            // items reached so far.
            this.Finish();
        }

    
        private void Finish()
        {
            // The table of each kind of item processed so far is written back once, with the
            // tree's selected node deciding the data item table. The last kinds go first: saving
            // folders reloads the data items, which would drop their pending deletions.
            // This also runs on Cancel, which keeps the deletions made up to that point.
            bool bSucceed = true;
            // Image indexes whose table has already been saved in this pass.
            List<int> savedImgIdx = new List<int>();
            // Example: items [Device, Data, Data] with m_cntDel 3. Index 2 saves the data items,
            // index 1 is skipped as an already-saved kind, and index 0 saves devices.
            for (int k = this.m_cntDel - 1; k >= 0; --k)
            {
                int imgIdx = this.listView.SelectedItems[k].ImageIndex;
                if (this.m_failedDel.Contains(k) || savedImgIdx.Contains(imgIdx)) continue;
                savedImgIdx.Add(imgIdx);
                // One failed save marks the whole pass as failed, but the remaining kinds are
                // still saved.
                if (DeleteOneSucceed(imgIdx, this.treeView.SelectedNode.ImageIndex) == false) bSucceed = false;
            }
            if (bSucceed == false)
            {
                string strErrText = "Failed to delete. Can not set the configuration of database!";
                strErrText += "\n Please check if any devices, folders, or dataitems use the selected items.";

                string strErrCaption = "Error";
                MessageBox.Show(strErrText, strErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the dialog closes without touching the tree or showing a count, so
                // the nodes stay as they were.
                this.Close();
                return;
            }

            // Stops further ticks before the tree is edited.
            this.timer1.Enabled = false;
            // 结束清除
            this.treeView.BeginUpdate();
            int i, j;
            // A child node is removed only when both its ID tag and its image index match a
            // selected list item that was deleted. A child of another type with the same ID, and
            // the items not reached before Cancel or whose delete failed, therefore stay.
            for (i = 0; i < this.m_cntDel; ++i)
            {
                if (this.m_failedDel.Contains(i)) continue;
                // 水平方向
                for (j = 0; j < this.treeView.SelectedNode.Nodes.Count; ++j)
                {                    
                    // Both Tags must be boxed ints for these casts to work.
                    if (((int)this.treeView.SelectedNode.Nodes[j].Tag == (int)this.listView.SelectedItems[i].Tag) &&
                            (this.treeView.SelectedNode.Nodes[j].ImageIndex == this.listView.SelectedItems[i].ImageIndex))
                    {
                        this.treeView.SelectedNode.Nodes[j].Remove();                                   
                    }
                }
            }
            this.treeView.EndUpdate();

            // Fills the bar, including the extra step added in the constructor.
            this.pgBar.Invoke(new EventHandler(pgBarFinish_ThreadUpdate));

            // The count covers every item the timer reached, less those whose delete reported
            // failure, and stops early when Cancel was pressed.
            string strText = (this.m_cntDel - this.m_failedDel.Count).ToString() + " items have successfully deleted!";
            string strCaption = "Delete Information";

            MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so disposing it releases the timer along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化部件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(360, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(10, 8);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(331, 33);
            this.pgBar.TabIndex = 2;
            // 
            // FormDeleting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 65);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pgBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormDeleting";
            this.Load += new System.EventHandler(this.FormDeleting_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeleting_FormClosed);
            this.ResumeLayout(false);

        }
    }    
}
