/*
 * Edits an OPC configuration stored in an Access database through a tree of ports, devices,
 * folders, data items, conversions, simulation signals, templates, device parameters and alarm
 * definitions, with a list view showing entries for the selected node. Each node's ImageIndex also
 * records its kind: SetupToolButton reads it to choose which context-menu items and ribbon buttons
 * apply, NewObject adds placeholder nodes whose "New" image marks them as unsaved, and DeleteOne
 * maps it to a DataSet table. Deleting and bulk item creation are handed to FormDeleting,
 * FormMultiplyItems and FormMultipling, which receive m_compMDB, the tree and the status label by
 * reference. OpenFile has to connect m_compMDB and fill the tree before most commands have
 * anything to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ServiceProcess;
using Ralmerio.CompOPC;
using Ralmerio;
using Microsoft.Win32;

namespace IxviRa
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// 將子表單嵌入下方顯示區
		/// </summary>
		/// <param name="frm">要嵌入的表單</param>
		private void SetOnActiveArea(ref Form frm)
		{
			// Clearing Panel2 first leaves only one embedded form on screen. TopLevel must be
			// false before a Form can be given a parent control, or WinForms throws. Dock Fill
			// makes the form follow the panel's size as the splitter moves.
			this.splitContainerUD.Panel2.Controls.Clear();
			frm.TopLevel = false;
			frm.Parent = this.splitContainerUD.Panel2;
			frm.Dock = DockStyle.Fill;
			frm.Show();
		}

        /// <summary>
        /// Opening a list entry selects the tree child at the same position, so the list rows are
        /// expected to follow the order of the selected node's Nodes collection. For example,
        /// double-clicking the third row selects Nodes[2].
        /// </summary>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            // If nothing is selected in either control, or the row index has no matching child,
            // the exception is swallowed by the empty catch and the selection stays as it was.
            try
            {
                this.treeView.SelectedNode = this.treeView.SelectedNode.Nodes[this.listView.SelectedIndices[0]];
            }
            catch { }
        }

		/// <summary>
		/// FormMain Form 上有個TreeView右鍵中斷訊息（MouseUp）
		/// </summary>
		private void treeView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
                // MouseEventArgs already gives client coordinates, which is what GetNodeAt
                // expects. A click on empty space returns null, and no menu appears.
                TreeNode tNode = this.treeView.GetNodeAt(e.X, e.Y);
				if (tNode != null)
				{
                    // The previous selection is kept in m_OldSelectNode before the right-clicked
                    // node becomes selected, because the menu and every handler behind it act on
                    // SelectedNode.
                    m_OldSelectNode = this.treeView.SelectedNode;
                    this.treeView.SelectedNode = tNode;
                    // Showing the menu raises its Opening event, which runs SetupToolButton for
                    // the node that was just selected.
                    ctxtMenu_TreeView.Show(this.treeView, new System.Drawing.Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// FormMain Form 上有個TreeView右鍵選單（Opening）
		/// </summary>
		private void ctxtMenu_TreeView_Opening(object sender, CancelEventArgs e)
		{
            // Rebuilding on every Opening keeps the menu in step with whatever node is selected at
            // that moment.
            SetupToolButton();
		}

		/// <summary>
		/// FormMain Form 上有個TreeView右鍵選單工具設定功能鍵（SetupToolButton）
		/// </summary>
		private void SetupToolButton()
		{
            // With no selected node nothing below runs, so every item keeps its state from the
            // previous opening.
            if (this.treeView.SelectedNode == null)
                 return;
            //display menu

            nothingToolStripMenuItem.Visible = false;
            // All creation items are hidden first, and only the branch that matches the node's
            // kind shows its own items again, so items from two kinds never appear together.
            portToolStripMenuItem.Visible = false;
            deviceToolStripMenuItem.Visible = false;
            folderToolStripMenuItem.Visible = false;
            dataItemToolStripMenuItem.Visible = false;
            conversionToolStripMenuItem.Visible = false;
            simulationSignalToolStripMenuItem.Visible = false;
            simpleTemplateFolderToolStripMenuItem.Visible = false;
            parameterizedTemplateFolderToolStripMenuItem.Visible = false;
            template1FolderToolStripMenuItem.Visible = false;
            template2FolderToolStripMenuItem.Visible = false;
            deviceParametersToolStripMenuItem.Visible = false;
            limitAlarmDefinitionToolStripMenuItem.Visible = false;
            digitalAlarmDefinitionToolStripMenuItem.Visible = false;

            //工具列設定預設值
            this.multiplyItemsToolStripMenuItem.Enabled = true;
            // Multiply Items and Delete default to enabled and the ribbon creation buttons default
            // to disabled. The branches for fixed group nodes switch these back.
            this.deleteToolStripMenuItem.Enabled = true;

            this.ribbonbtn_Port.Enabled = false;
            this.ribbonbtn_Device.Enabled = false;
            this.ribbonbtn_Folder.Enabled = false;
            this.ribbonbtn_DataItem.Enabled = false;
            this.ribbonbtn_Conversion.Enabled = false;
            this.ribbonbtn_Simulation.Enabled = false;
            this.ribbonbtn_LimitAlarm.Enabled = false;
            this.ribbonbtn_DigitalAlarm.Enabled = false;
            this.ribbonbtn_Delete.Enabled = true;


            // Branches are tested in order on SelectedNode.ImageIndex. A Ports node, for example,
            // only shows the Device item and enables ribbonbtn_Device.
            if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AddrSpaceRoot)
            {
                // For the address space root only Port creation is offered, and the node can be
                // neither multiplied nor deleted. ribbonbtn_Port is also made visible here.
                portToolStripMenuItem.Visible = true;
                this.ribbonbtn_Port.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;
                
                this.ribbonbtn_Port.Enabled = true;
                // Copying the menu item's state keeps the ribbon Delete button equal to the
                // context-menu Delete, which is false at this point.
                this.ribbonbtn_Delete.Enabled = this.deleteToolStripMenuItem.Enabled;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Ports)
            {
                deviceToolStripMenuItem.Visible = true;
                this.ribbonbtn_Device.Enabled = true;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Devices)
            {
                // Devices and closed folders offer the same choices: a sub-folder or a data item
                // can be added under them.
                folderToolStripMenuItem.Visible = true;
                dataItemToolStripMenuItem.Visible = true;
                this.ribbonbtn_Folder.Enabled = true;
                this.ribbonbtn_DataItem.Enabled = true;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.FolderClose)
            {
                folderToolStripMenuItem.Visible = true;
                dataItemToolStripMenuItem.Visible = true;
                this.ribbonbtn_Folder.Enabled = true;
                this.ribbonbtn_DataItem.Enabled = true;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.ConversionsRoot)
            {
                // The conversions, simulation and templates group nodes allow creation only, with
                // Multiply and Delete turned off.
                conversionToolStripMenuItem.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;
                
                this.ribbonbtn_Conversion.Enabled = true;
                this.ribbonbtn_Delete.Enabled = false;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.SimulationRoot)
            {
                simulationSignalToolStripMenuItem.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;

                this.ribbonbtn_Simulation.Enabled = true;
                this.ribbonbtn_Delete.Enabled = false;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.TemplatesRoot)
            {
                // The templates root offers both template kinds in the menu but enables no ribbon
                // creation button.
                simpleTemplateFolderToolStripMenuItem.Visible = true;
                parameterizedTemplateFolderToolStripMenuItem.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;

                this.ribbonbtn_Delete.Enabled = false;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FolderClose 
                || this.treeView.SelectedNode.ImageIndex==(int)ImgList_TreeView.Template1FoldersRoot)
            {
                // A template 1 root or folder accepts nested template 1 folders and data items.
                // The template 2 branch below works the same way with its own folder item.
                template1FolderToolStripMenuItem.Visible = true;
                dataItemToolStripMenuItem.Visible = true;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template2FolderClose 
                || this.treeView.SelectedNode.ImageIndex== (int)ImgList_TreeView.Template2FoldersRoot)
            {
                template2FolderToolStripMenuItem.Visible = true;
                dataItemToolStripMenuItem.Visible = true;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.DeviceParametersRoot)
            {
                // DeviceParametersRoot turns Delete off for both the menu and the ribbon, and
                // leaves every ribbon creation button disabled.
                deviceParametersToolStripMenuItem.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;

                this.ribbonbtn_Delete.Enabled = this.deleteToolStripMenuItem.Enabled;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AlarmRoot)
            {
                // The alarm root offers both alarm definition kinds through the menu and the
                // ribbon.
                limitAlarmDefinitionToolStripMenuItem.Visible = true;
                digitalAlarmDefinitionToolStripMenuItem.Visible = true;

                this.multiplyItemsToolStripMenuItem.Enabled = false;
                this.deleteToolStripMenuItem.Enabled = false;

                this.ribbonbtn_LimitAlarm.Enabled = true;
                this.ribbonbtn_DigitalAlarm.Enabled = true;
                this.ribbonbtn_Delete.Enabled = false;
            }
            else if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AIOChOn ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.DIOChOn ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AIOChOff ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.DIOChOff ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AlarmDigital ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AlarmLimit ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Simulation ||
                this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Conversions)
            {
                // Saved leaf nodes such as channels, alarms, simulation signals and conversions
                // have nothing to create under them, but keep Delete enabled from the defaults.
                nothingToolStripMenuItem.Visible = true;
            }
            else
            {
                // Any other image, including the "New" placeholder images set by NewObject, shows
                // only the empty item and disables Delete in both places.
                nothingToolStripMenuItem.Visible = true;
                this.deleteToolStripMenuItem.Enabled = false;
                this.ribbonbtn_Delete.Enabled = false;
            }
            //multiply
            this.multiplyToolStripMenuItem.Enabled = false;
            // multiplyToolStripMenuItem is enabled for every node except the group roots listed
            // here and nodes that still carry a "New" placeholder image.
            if (this.treeView.SelectedNode != null
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.AddrSpaceRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.ConversionsRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.SimulationRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.AlarmRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.TemplatesRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewPort
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewDevice
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewFolder
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewDataItem
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewConversion
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewSimulationSignal
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewDeviceParameters
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewAlarmDigital
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewAlarmLimit
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewTemplate1Folder
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewTemplate1Root
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewTemplate2Folder
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.NewTemplate2Root)
            {
                this.multiplyToolStripMenuItem.Enabled = true;
            }
        }

		/// <summary>
		/// 功能（NewObject）
		/// </summary>
		private void NewObject(string i_strName, int i_imgIndex)
		{
			// BeginUpdate holds back repainting until EndUpdate, so the insertion and the
			// selection change appear as one redraw. A node must already be selected, because the
			// new node is added under SelectedNode.
			this.treeView.BeginUpdate();
			TreeNode tNode;

			// Folder-like kinds are not simply appended. They are inserted after the leading run
			// of siblings of the same saved kind, which keeps those nodes grouped at the top.
			if (i_imgIndex == (int)ImgList_TreeView.NewFolder ||
				i_imgIndex == (int)ImgList_TreeView.NewTemplate1Folder ||
				i_imgIndex == (int)ImgList_TreeView.NewTemplate2Folder ||
				i_imgIndex == (int)ImgList_TreeView.NewTemplate1Root ||
				i_imgIndex == (int)ImgList_TreeView.NewAlarmLimit)
			{
				int iIcon;
				// iIcon is the saved image of the kind being created, not the placeholder image
				// passed in. A new template 1 root, for example, is compared against
				// Template1FoldersRoot.
				if (i_imgIndex == (int)ImgList_TreeView.NewFolder) iIcon = (int)ImgList_TreeView.FolderClose;
				else if (i_imgIndex == (int)ImgList_TreeView.NewTemplate1Folder) iIcon = (int)ImgList_TreeView.Template1FolderClose;
				else if (i_imgIndex == (int)ImgList_TreeView.NewTemplate2Folder) iIcon = (int)ImgList_TreeView.Template2FolderClose;
				else if (i_imgIndex == (int)ImgList_TreeView.NewAlarmLimit) iIcon = (int)ImgList_TreeView.AlarmLimit;
				else iIcon = (int)ImgList_TreeView.Template1FoldersRoot;
				// Starting at Count means the new node goes at the end when there are no children
				// or all of them carry iIcon. Example: children with images FolderClose,
				// FolderClose, AIOChOff give uIndex 2 for a new folder, so it lands just before
				// the data item.
				int uIndex = this.treeView.SelectedNode.Nodes.Count;
				for (int i = 0; i < this.treeView.SelectedNode.Nodes.Count; i++)
				{
					if (iIcon != this.treeView.SelectedNode.Nodes[i].ImageIndex)
					{
						uIndex = i;
						break;
					}
				}
				tNode = this.treeView.SelectedNode.Nodes.Insert(uIndex, i_strName);
			}
			else
				tNode = this.treeView.SelectedNode.Nodes.Add(i_strName);
			
			// A bold font and the placeholder image mark the node as new. The image is set on both
			// ImageIndex and SelectedImageIndex so it stays the same when the node is selected.
			tNode.NodeFont = new System.Drawing.Font(this.treeView.Font, System.Drawing.FontStyle.Bold);
			tNode.ImageIndex = i_imgIndex;
			tNode.SelectedImageIndex = i_imgIndex;

			// Selecting the new node makes it the target of the commands that follow.
			this.treeView.SelectedNode = tNode;

			this.treeView.EndUpdate();
		}

        private void portToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Port, device, folder and data item creation first pass CheckDemoFcn for that kind.
            // On failure an information box is shown and no node is added.
            if (!CheckDemoFcn(ImgList_TreeView.NewPort))
            {
                System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The string passed here becomes the node's visible text.
            NewObject("NewPort", (int)ImgList_TreeView.NewPort);
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckDemoFcn(ImgList_TreeView.NewDevice))
            {
                System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            NewObject("NewDevice", (int)ImgList_TreeView.NewDevice);
        }

        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckDemoFcn(ImgList_TreeView.NewFolder))
            {
                System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            NewObject("NewFolder", (int)ImgList_TreeView.NewFolder);
        }

        private void dataItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckDemoFcn(ImgList_TreeView.NewDataItem))
            {
                System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            NewObject("NewDataItem", (int)ImgList_TreeView.NewDataItem);
        }

        private void conversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler and the ones below call NewObject directly, without a CheckDemoFcn
            // test.
            NewObject("NewConversion", (int)ImgList_TreeView.NewConversion);
        }

        private void simulationSignalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewObject("NewSignal", (int)ImgList_TreeView.NewSimulationSignal);
        }

        private void simpleTemplateFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Simple templates use the template 1 images, and parameterized templates use the
            // template 2 images.
            NewObject("NewSimpleTemplate", (int)ImgList_TreeView.NewTemplate1Root);
        }

        private void parameterizedTemplateFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewObject("NewParameterizedTemplate", (int)ImgList_TreeView.NewTemplate2Root);
        }

        private void template1FolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Folders inside templates share the text "NewFolder" with ordinary folders and are
            // told apart only by their image.
            NewObject("NewFolder", (int)ImgList_TreeView.NewTemplate1Folder);
        }

        private void template2FolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewObject("NewFolder", (int)ImgList_TreeView.NewTemplate2Folder);
        }

		private void deviceParametersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			NewObject("NewDeviceParameters", (int)ImgList_TreeView.NewDeviceParameters);
		}



        private void limitAlarmDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewObject("NewLimitAlarmDefinition", (int)ImgList_TreeView.NewAlarmLimit);
        }

        private void digitalAlarmDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewObject("NewDigitalAlarmDefinition", (int)ImgList_TreeView.NewAlarmDigital);
        }
        
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // m_bDelForTreeview decides whether Delete applies to the tree's selected node or to
            // the list's selected rows.
            if (m_bDelForTreeview)
                DeleteOne_TreeView();
            else
                DeleteOne_ListView();
        }

		/// <summary>
		/// 主要清除的功能（DeleteOne）
		/// </summary>
		/// <returns>bool</returns>
		private bool DeleteOne(int imgIdx, int iID, int imgIdx_Parent)
		{

			// The table is chosen from the node's image, and the row with ID iID is marked deleted
			// with DataRow.Delete, which changes only the in-memory DataSet. FindByID returns null
			// when no row has that key, and Delete then throws a NullReferenceException.
			if (imgIdx == (int)ImgList_TreeView.Ports)
			{
				DataSetOPC.PortsRow dbRow = this.m_compMDB.dataSet.Ports.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Devices)
			{
				DataSetOPC.DevicesRow dbRow = this.m_compMDB.dataSet.Devices.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.FolderClose)
			{
				DataSetOPC.FoldersRow dbRow = this.m_compMDB.dataSet.Folders.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Conversions)
			{
				DataSetOPC.ConversionsRow dbRow = this.m_compMDB.dataSet.Conversions.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Simulation)
			{
				DataSetOPC.SimulationSignalsRow dbRow = this.m_compMDB.dataSet.SimulationSignals.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Template1FoldersRoot)
			{
				DataSetOPC.Template1FoldersRootRow dbRow = this.m_compMDB.dataSet.Template1FoldersRoot.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Template2FoldersRoot)
			{
				DataSetOPC.Template2FoldersRootRow dbRow = this.m_compMDB.dataSet.Template2FoldersRoot.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Template1FolderClose)
			{
				DataSetOPC.Template1FoldersRow dbRow = this.m_compMDB.dataSet.Template1Folders.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.Template2FolderClose)
			{
				DataSetOPC.Template2FoldersRow dbRow = this.m_compMDB.dataSet.Template2Folders.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.AIOChOff)
			{
				// Every data item uses the AIOChOff image, so the parent's image picks the table:
				// device, folder, template root or template folder. Example: AIOChOff under a
				// Template2FolderClose node deletes from Template2DataItems.
				if (imgIdx_Parent == (int)ImgList_TreeView.Devices)
				{
					DataSetOPC.DataItemsRootRow dbRow = this.m_compMDB.dataSet.DataItemsRoot.FindByID(iID);
					dbRow.Delete();
				}
				else if (imgIdx_Parent == (int)ImgList_TreeView.FolderClose)
				{
					DataSetOPC.DataItemsRow dbRow = this.m_compMDB.dataSet.DataItems.FindByID(iID);
					dbRow.Delete();
				}
				else if (imgIdx_Parent == (int)ImgList_TreeView.Template1FoldersRoot)
				{
					DataSetOPC.Template1DataItemsRootRow dbRow = this.m_compMDB.dataSet.Template1DataItemsRoot.FindByID(iID);
					dbRow.Delete();
				}
				else if (imgIdx_Parent == (int)ImgList_TreeView.Template1FolderClose)
				{
					DataSetOPC.Template1DataItemsRow dbRow = this.m_compMDB.dataSet.Template1DataItems.FindByID(iID);
					dbRow.Delete();
				}
				else if (imgIdx_Parent == (int)ImgList_TreeView.Template2FoldersRoot)
				{
					DataSetOPC.Template2DataItemsRootRow dbRow = this.m_compMDB.dataSet.Template2DataItemsRoot.FindByID(iID);
					dbRow.Delete();
				}
				else if (imgIdx_Parent == (int)ImgList_TreeView.Template2FolderClose)
				{
					DataSetOPC.Template2DataItemsRow dbRow = this.m_compMDB.dataSet.Template2DataItems.FindByID(iID);
					dbRow.Delete();
				}
				else
				{
					// An AIOChOff node under any other parent deletes nothing and returns false,
					// as does any image not listed above.
					return false;
				}
			}
			else if (imgIdx == (int)ImgList_TreeView.DeviceParameters)
			{
				DataSetOPC.DeviceParametersRow dbRow = this.m_compMDB.dataSet.DeviceParameters.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.AlarmLimit)
			{
				DataSetOPC.LimitAlarmDefinitionsRow dbRow = this.m_compMDB.dataSet.LimitAlarmDefinitions.FindByID(iID);
				dbRow.Delete();
			}
			else if (imgIdx == (int)ImgList_TreeView.AlarmDigital)
			{
				DataSetOPC.DigitalAlarmDefinitionsRow dbRow = this.m_compMDB.dataSet.DigitalAlarmDefinitions.FindByID(iID);
				dbRow.Delete();
			}
			else
				return false;
			
			return true;
		}



        private void treeView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Delete removes the selected node, except on the fixed group nodes. The context
            // menu also leaves Delete disabled for these nodes.
            if (e.KeyValue == (int)Keys.Delete
                && treeView.SelectedNode != null
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.AddrSpaceRoot
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.ConversionsRoot
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.DeviceParametersRoot
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.SimulationRoot
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.AlarmRoot
                && treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.TemplatesRoot)
            {
                DeleteOne_TreeView();
            }
        }

        private void DeleteOne_TreeView()
        {
            try
            {
                // Top-level nodes have no parent, so they are never deleted here.
                if (this.treeView.SelectedNode.Parent == null)
                    return;
                // FullPath joins node texts with the tree's PathSeparator, and the leading
                // backslash makes the result read like a rooted path.
                string strDisplayProblem = "\\" + this.treeView.SelectedNode.FullPath + " is not empty.\nAre you sure you want to delete it?";
                string strDisplayCaption = "Confirm";

                if (MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // FormDeleting receives the database component and the controls by reference. Here
                // it is not shown as a dialog; only its DeleteOne and DeleteOneSucceed methods are
                // called.
                FormDeleting formDeleting = new FormDeleting(ref m_compMDB, ref this.treeView, ref this.StatusLabelInfo, ref this.listView);
                // Both calls must return true before the tree node is removed, and && means
                // DeleteOneSucceed runs only after DeleteOne succeeds. Tag is cast to int, so a
                // Tag that is not a boxed int throws InvalidCastException, which the catch below
                // reports.
                if (formDeleting.DeleteOne(this.treeView.SelectedNode.ImageIndex, (int)(this.treeView.SelectedNode.Tag),
                    this.treeView.SelectedNode.Parent.ImageIndex) && formDeleting.DeleteOneSucceed(this.treeView.SelectedNode.ImageIndex, this.treeView.SelectedNode.Parent.ImageIndex))
                {
                    this.treeView.SelectedNode.Remove();
                }
                else
                {
                    // On failure the node stays in the tree, and the message points to references
                    // from other items as the likely cause.
                    strDisplayProblem = "Failed to delete. Can not set the configuration of database!\n Please check if any devices, folders, or dataitems use the selected items.";
                    strDisplayCaption = "Error";

                    MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                formDeleting = null;
            }
            catch (System.Exception exp)
            {
                // Any exception, including one from a null SelectedNode, is shown by its message
                // rather than passed on.
                string strDisplayProblem = exp.Message;
                string strDisplayCaption = "Error";

                MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolWizard_Click(object sender, EventArgs e)
        {
            // Idx_TreeView.AddrSpace indexes the top-level nodes. This handler only moves the
            // selection; it opens no other form.
            if (this.treeView.Nodes.Count > 0)
                this.treeView.SelectedNode = this.treeView.Nodes[(int)Idx_TreeView.AddrSpace];
            else
            {
                string strDisplayProblem = "Please create or open a MS Access database first.";
                string strDisplayCaption = "Information";

                MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void AdamWizard()
        {
            if (!CheckDemoFcn())
            {
                System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // Both a filled tree and a non-empty active database path are required.
            // m_strOPC_ActiveDbEdit is set by OpenFile after a successful connection.
            if ((this.treeView.Nodes.Count == 0) || (m_strOPC_ActiveDbEdit == ""))
            {
                string strDisplayProblem = "Please create or open a MS Access database first.";
                string strDisplayCaption = "Information";

                MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                try
                {
                    // When the address space has no ports, the user is told, and a placeholder
                    // port is created under the address-space root so devices have a parent.
                    if (this.treeView.Nodes[(int)Idx_TreeView.AddrSpace].Nodes.Count == 0)
                    {
                        string strDisplayProblem = "There are not any Port in the tree node.\nPlease create a Port component.";
                        string strDisplayCaption = "Information";

                        MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.AddrSpace];
                        NewObject("NewPort", (int)ImgList_TreeView.NewPort);
                    }
                }
                catch (System.Exception exp)
                {
                    string strDisplayProblem = exp.Message;
                    string strDisplayCaption = "Error";

                    MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }



        private void multiplyItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MultiplyProcess();
        }

        private void MultiplyProcess()
        {
            try
            {
                if (!CheckDemoFcn())
                {
                    System.Windows.Forms.MessageBox.Show("The setting has exceeded the trial version limitation.\nPlease contact with NORTHWIND (http://www.northwind.example/).",
                        "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // The 8-bit limit flag is read only when the selected node is a data item channel
                // and formDataItems exists; otherwise false is passed on.
                bool bIsFatekLimit8Bits = false;
                if (this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AIOChOff
                    || this.treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.DIOChOff)
                {
                    if (formDataItems != null)
                        bIsFatekLimit8Bits = formDataItems.m_bIsRalmerioLimit8Bits;
                }

                // The dialog writes its choices into m_DataMultiply, passed by ref. The name check
                // below and FormMultipling both read from it.
                FormMultiplyItems formMultiplyItems = new FormMultiplyItems(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo, ref m_DataMultiply, m_bWithKey, bIsFatekLimit8Bits);
                if (formMultiplyItems.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < m_DataMultiply.NumItems; i++)
                    {
                        // Each generated name is strBasicText followed by FirstNum + i, padded
                        // with zeros to NumPlace digits. Example: "AI", FirstNum 8, NumPlace 3,
                        // NumItems 3 give AI008, AI009, AI010. A wider number such as 1000 with
                        // NumPlace 2 prints in full, and NumPlace 0 gives the plain number.
                        string numFormat = "";
                        int itemNumber = m_DataMultiply.FirstNum + i;

                        for (int lenIndex = 0; lenIndex < m_DataMultiply.NumPlace; lenIndex++)
                        {
                            numFormat += "0";
                        }

                        string strPrepareCompare = m_DataMultiply.strBasicText + itemNumber.ToString(numFormat);

                        // Names are compared with exact, case-sensitive equality against all
                        // children of the selected node's parent, including the selected node
                        // itself. The first clash stops the whole run before anything is created.
                        for (int j = 0; j < this.treeView.SelectedNode.Parent.Nodes.Count; j++)
                        {
                            if (strPrepareCompare == this.treeView.SelectedNode.Parent.Nodes[j].Text)
                            {
                                string strDisplayProblem = "The name '\\" + this.treeView.SelectedNode.Parent.Nodes[j].FullPath + "' you specified already exists. Specify a different name.";
                                string strDisplayCaption = "Error";
                                MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                formMultiplyItems.Dispose();
                                return;
                            }
                        }
                    }

                    // Only after every name passes does FormMultipling run as a modal dialog to
                    // create the items.
                    FormMultipling formMultipling = new FormMultipling(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo, ref m_DataMultiply);
                    formMultipling.ShowDialog();
                    formMultipling.Dispose();
                    formMultipling = null;
                }
                formMultiplyItems.Dispose();
                formMultiplyItems = null;
            }
            catch (System.Exception exp)
            {
                string strDisplayProblem = exp.Message;
                string strDisplayCaption = "Error";

                MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        private void listView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyValue holds the key code without modifiers, so Shift+Delete or Ctrl+Delete also
            // start a deletion.
            if (e.KeyValue == (int)Keys.Delete)
            {
                DeleteOne_ListView();
            }
        }
        private void DeleteOne_ListView()
        {
            // Nothing happens when no row is selected.
            if (this.listView.SelectedItems.Count > 0)
            {
                string strDisplayProblem;
                if (this.listView.SelectedItems.Count == 1)
                {
                    // The confirmation names the item when one row is selected and gives the count
                    // when several are.
                    strDisplayProblem="Are you sure you want to delete " + this.listView.SelectedItems[0].Text + "?";
                }
                else
                {
                    strDisplayProblem = "Are you sure you want to delete these " + this.listView.SelectedItems.Count.ToString() + " items?";
                }
                string strDisplayCaption = "Confirm";

                if (MessageBox.Show(strDisplayProblem, strDisplayCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // Here FormDeleting runs as a modal dialog and works from the list view's
                // selection. Once it closes, treeViewAfterSelect reloads the list for the current
                // tree node so the deleted rows disappear.
                FormDeleting formDeleting = new FormDeleting(ref m_compMDB, ref this.treeView, ref this.StatusLabelInfo, ref this.listView);
                formDeleting.ShowDialog();
                formDeleting.Dispose();
                formDeleting = null;

                treeViewAfterSelect(this.treeView.SelectedNode);
            }
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.DeleteOne_ListView();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list must have focus first, because SendKeys goes to the focused control. End
            // moves to the last row and Shift+Home extends the selection back to the first,
            // selecting every row.
            this.listView.Focus();
            SendKeys.Send("{END}");
            SendKeys.Send("+{HOME}");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void OpenFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Microsoft Access Databases (*.mdb)|*.mdb";
            openFileDialog.RestoreDirectory = true;

            // If the dialog is cancelled, nothing changes.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Update repaints the area the dialog covered before the wait cursor and the
                // connection attempt block the UI thread.
                this.Update();
                this.Cursor = Cursors.WaitCursor;

                // SetConnection receives fixed identifiers and the password from UtInfo. When it
                // returns false, the current tree, list and active path are kept.
                if (m_compMDB.SetConnection(openFileDialog.FileName, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword))
                {
                    // The old tree and list are cleared before RefreshTreeView rebuilds them from
                    // the newly connected database.
                    this.treeView.Nodes.Clear();
                    this.listView.Clear();
                    RefreshTreeView();

                    m_strOPC_ActiveDbEdit = m_compMDB.PathDatabase;

                    // Monitoring becomes available but starts off, matching SetMonitor(false).
                    // Save As is enabled on both the toolbar and the menu.
                    this.toolMonitor.Enabled = true;
                    this.toolMonitor.Checked = false;

                    this.toolSaveAs.Enabled = true;
                    this.saveAsToolStripMenuItem.Enabled = this.toolSaveAs.Enabled;
                    SetMonitor(false);
                }
                this.Cursor = Cursors.Default;
            }
            openFileDialog.Dispose();
        }

        private void adamWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolOpen_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void multiplyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MultiplyProcess();
        }

        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // This check excludes fewer node kinds than SetupToolButton: only the address-space,
            // conversions, simulation and templates roots. The Tools menu can therefore enable
            // Multiply for nodes where the context menu keeps it disabled.
            this.multiplyToolStripMenuItem.Enabled = false;
            if (this.treeView.SelectedNode != null
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.AddrSpaceRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.ConversionsRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.SimulationRoot
                && this.treeView.SelectedNode.ImageIndex != (int)ImgList_TreeView.TemplatesRoot)
            {
                this.multiplyToolStripMenuItem.Enabled = true;
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu and toolbar Save As entries share the same SaveFile(false) call.
            SaveFile(false);
        }

        private void toolSaveAs_Click(object sender, EventArgs e)
        {
            SaveFile(false);
        }
	}
}
