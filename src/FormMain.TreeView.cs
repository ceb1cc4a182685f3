/*
 * Builds the main form's tree view from the typed OPC dataset held in m_compMDB. Four top-level
 * branches are filled in order: device space, data conversions, simulation signals and alarm
 * definitions. Device space nests ports, their devices, and each device's root folders and root
 * data items. Deeper folder levels come from a recursive walk that adds subfolders by
 * RecursiveParentID and then data items by ParentID; two matching walks cover the Template1 and
 * Template2 tables. Each node's Tag carries its row ID, the form also closes its child editor
 * forms, and tree selection is passed on to treeViewAfterSelect.
 */
namespace IxviRa
{
    using Ralmerio.CompOPC;
    using Ralmerio.WinCtlLib;
    using Microsoft.Win32;
    using System.Data;
    using System.ServiceProcess;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Rebuilds every branch by appending to treeView.Nodes and then reading each branch back
        /// by its Idx_TreeView index. The tree must therefore be empty on entry, and the
        /// Idx_TreeView values must follow the order of adding: AddrSpace, Conversions,
        /// SimulationSingals, AlarmDefinitions. If nodes are already present, those index lookups
        /// return the wrong nodes.
        /// </summary>
        private void RefreshTreeView()
        {
            // The window title becomes the stored main title followed by the database path in
            // square brackets.
            this.Text = m_MainTitle + " - [" + m_compMDB.PathDatabase + "]";

            // Redrawing stays off until the EndUpdate at the end of this method. The recursive
            // folder helper makes its own BeginUpdate/EndUpdate pair inside this span.
            treeView.BeginUpdate();
            DataSetOPC.PortsDataTable portsDataTable = m_compMDB.dataSet.Ports;
            DataSetOPC.DevicesDataTable devicesDataTable = m_compMDB.dataSet.Devices;
            DataSetOPC.DataItemsRootDataTable dataItemsRootDataTable = m_compMDB.dataSet.DataItemsRoot;
            DataSetOPC.FoldersDataTable foldersDataTable = m_compMDB.dataSet.Folders;
            DataSetOPC.ConversionsDataTable conversionsDataTable = m_compMDB.dataSet.Conversions;
            DataSetOPC.SimulationSignalsDataTable simulationSignalsDataTable = m_compMDB.dataSet.SimulationSignals;
            DataSetOPC.LimitAlarmDefinitionsDataTable limitAlarmDefinitionsDataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
            DataSetOPC.DigitalAlarmDefinitionsDataTable digitalAlarmDefinitionsDataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
            TreeNode tnExtentPorts = new TreeNode("Device Space");
            // Only this root gets a Tag (the constant 1). The other three roots keep a null Tag,
            // so code that reads a node's Tag sees no row ID on them.
            tnExtentPorts.Tag = 1;
            tnExtentPorts.ImageIndex = (int)ImgList_TreeView.AddrSpaceRoot;
            tnExtentPorts.SelectedImageIndex = (int)ImgList_TreeView.AddrSpaceRoot;
            treeView.Nodes.Add(tnExtentPorts);
            // This is the node just added, found again by its expected position among the roots.
            TreeNode tnRoot = treeView.Nodes[(int)Idx_TreeView.AddrSpace];
            for (int i = 0; i < portsDataTable.Rows.Count; i++)
            {
                DataSetOPC.PortsRow portsRow = (DataSetOPC.PortsRow)portsDataTable.Rows[i];
                TreeNode tnPort = new TreeNode(portsRow.Name.ToString());
                tnPort.Tag = portsRow.ID;
                tnPort.ImageIndex = (int)ImgList_TreeView.Ports;
                tnPort.SelectedImageIndex = (int)ImgList_TreeView.Ports;
                tnRoot.Nodes.Add(tnPort);
                // The filter compares ParentID with the port ID as quoted text. It returns an
                // empty array when the port has no devices, and then the inner loop is skipped.
                DataRow[] drsDevice = devicesDataTable.Select("ParentID = '" + portsRow.ID.ToString() + "'");
                for (int j = 0; j < drsDevice.Length; j++)
                {
                    DataSetOPC.DevicesRow devicesRow = (DataSetOPC.DevicesRow)drsDevice[j];
                    TreeNode tnDevice = new TreeNode(devicesRow.Name.ToString());
                    tnDevice.Tag = devicesRow.ID;
                    tnDevice.ImageIndex = (int)ImgList_TreeView.Devices;
                    tnDevice.SelectedImageIndex = (int)ImgList_TreeView.Devices;
                    // tnRoot.Nodes[i] is the port added in this pass, because ports are appended
                    // in row order starting from an empty branch.
                    tnRoot.Nodes[i].Nodes.Add(tnDevice);
                    DataRow[] drsFoldersRoot = foldersDataTable.Select("ParentID = '" + devicesRow.ID.ToString() + "'");
                    foreach (DataSetOPC.FoldersRow folderRow in drsFoldersRoot)
                    {
                        // Only folders with no RecursiveParentID hang directly under the device.
                        // Nested folders are reached through the recursive walk from their top
                        // folder.
                        if (folderRow.IsRecursiveParentIDNull())
                        {
                            TreeNode tnFolder = new TreeNode(folderRow.Name.ToString());
                            tnFolder.Tag = folderRow.ID;
                            tnFolder.ImageIndex = (int)ImgList_TreeView.FolderClose;
                            tnFolder.SelectedImageIndex = (int)ImgList_TreeView.FolderOpen;
                            tnRoot.Nodes[i].Nodes[j].Nodes.Add(tnFolder);
                            // The last child of the device node is the folder just added. It is
                            // passed on so its subfolders and data items are attached beneath it.
                            TreeNode tnAddedFolder = tnRoot.Nodes[i].Nodes[j].Nodes[tnRoot.Nodes[i].Nodes[j].Nodes.Count - 1];
                            RecursiveFoldersTreeNode(ref tnAddedFolder, folderRow.ID.ToString());
                        }
                    }
                    // Items placed directly under a device come from the DataItemsRoot table, not
                    // from the DataItems table used inside folders. Because they are added after
                    // the folder loop, a device lists its folders first and then its items.
                    DataRow[] drsDataItemRoot = dataItemsRootDataTable.Select("ParentID = '" + devicesRow.ID.ToString() + "'");
                    foreach (DataSetOPC.DataItemsRootRow dataItemRow in drsDataItemRoot)
                    {
                        TreeNode tnDataItem = new TreeNode(dataItemRow.Name.ToString());
                        tnDataItem.Tag = dataItemRow.ID;
                        // The off image shows while the node is unselected and the on image while
                        // it is selected.
                        tnDataItem.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        tnDataItem.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        tnRoot.Nodes[i].Nodes[j].Nodes.Add(tnDataItem);
                    }
                }
            }
            TreeNode tnExtentConversions = new TreeNode("Data Conversions");
            tnExtentConversions.ImageIndex = (int)ImgList_TreeView.ConversionsRoot;
            tnExtentConversions.SelectedImageIndex = (int)ImgList_TreeView.ConversionsRoot;
            treeView.Nodes.Add(tnExtentConversions);
            // tnRoot is reused to point at the conversions branch. Conversions form a flat list
            // with no children.
            tnRoot = treeView.Nodes[(int)Idx_TreeView.Conversions];
            for (int i = 0; i < conversionsDataTable.Rows.Count; i++)
            {
                DataSetOPC.ConversionsRow conversionsRow = (DataSetOPC.ConversionsRow)conversionsDataTable.Rows[i];
                TreeNode tnConversion = new TreeNode(conversionsRow.Name.ToString());
                tnConversion.Tag = conversionsRow.ID;
                tnConversion.ImageIndex = (int)ImgList_TreeView.Conversions;
                tnConversion.SelectedImageIndex = (int)ImgList_TreeView.Conversions;
                tnRoot.Nodes.Add(tnConversion);
            }

            TreeNode tnExtentSimulation = new TreeNode("Simulation Signals");
            tnExtentSimulation.ImageIndex = (int)ImgList_TreeView.SimulationRoot;
            tnExtentSimulation.SelectedImageIndex = (int)ImgList_TreeView.SimulationRoot;
            treeView.Nodes.Add(tnExtentSimulation);
            // Simulation signals form a flat list under their own root, in table row order.
            tnRoot = treeView.Nodes[(int)Idx_TreeView.SimulationSingals];
            for (int i = 0; i < simulationSignalsDataTable.Rows.Count; i++)
            {
                DataSetOPC.SimulationSignalsRow simulationSignalsRow = (DataSetOPC.SimulationSignalsRow)simulationSignalsDataTable.Rows[i];
                TreeNode tnSimulation = new TreeNode(simulationSignalsRow.Name.ToString());
                tnSimulation.Tag = simulationSignalsRow.ID;
                tnSimulation.ImageIndex = (int)ImgList_TreeView.Simulation;
                tnSimulation.SelectedImageIndex = (int)ImgList_TreeView.Simulation;
                tnRoot.Nodes.Add(tnSimulation);
            }


            TreeNode tnAlarmDefinition = new TreeNode("Alarm Definitions");
            tnAlarmDefinition.ImageIndex = (int)ImgList_TreeView.AlarmRoot;
            tnAlarmDefinition.SelectedImageIndex = (int)ImgList_TreeView.AlarmRoot;
            treeView.Nodes.Add(tnAlarmDefinition);
            // Both alarm tables fill this single branch: first all limit alarms, then all digital
            // alarms. Only the image tells the two kinds apart.
            tnRoot = treeView.Nodes[(int)Idx_TreeView.AlarmDefinitions];
            for (int i = 0; i < limitAlarmDefinitionsDataTable.Rows.Count; i++)
            {
                DataSetOPC.LimitAlarmDefinitionsRow limitAlarmDefinitionsRow = (DataSetOPC.LimitAlarmDefinitionsRow)limitAlarmDefinitionsDataTable.Rows[i];
                TreeNode tnAlarm = new TreeNode(limitAlarmDefinitionsRow.Name.ToString());
                tnAlarm.Tag = limitAlarmDefinitionsRow.ID;
                tnAlarm.ImageIndex = (int)ImgList_TreeView.AlarmLimit;
                tnAlarm.SelectedImageIndex = (int)ImgList_TreeView.AlarmLimit;
                tnRoot.Nodes.Add(tnAlarm);
            }
            for (int i = 0; i < digitalAlarmDefinitionsDataTable.Rows.Count; i++)
            {
                DataSetOPC.DigitalAlarmDefinitionsRow digitalAlarmDefinitionsRow = (DataSetOPC.DigitalAlarmDefinitionsRow)digitalAlarmDefinitionsDataTable.Rows[i];
                TreeNode tnAlarm = new TreeNode(digitalAlarmDefinitionsRow.Name.ToString());
                tnAlarm.Tag = digitalAlarmDefinitionsRow.ID;
                tnAlarm.ImageIndex = (int)ImgList_TreeView.AlarmDigital;
                tnAlarm.SelectedImageIndex = (int)ImgList_TreeView.AlarmDigital;
                tnRoot.Nodes.Add(tnAlarm);
            }

            treeView.EndUpdate();
            // Ends with the device space root selected. A change of SelectedNode raises the
            // control's AfterSelect event.
            treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.AddrSpace];
        }

        /// <summary>
        /// Builds the tree depth-first below one folder. Each child folder (RecursiveParentID equal
        /// to strParentID) is added and fully expanded before the next one, and the folder's data
        /// items (ParentID equal to strParentID) come last. For example, if folder A holds
        /// subfolder B with item x, and A itself holds item y, A's children are B (containing x)
        /// and then y. The recursion has no depth limit and no visited check, so RecursiveParentID
        /// links must form a tree.
        /// </summary>
        private void RecursiveFoldersTreeNode(ref TreeNode rootNode, string strParentID)
        {
            DataSetOPC.DataItemsDataTable dataItemsDataTable = m_compMDB.dataSet.DataItems;
            DataSetOPC.FoldersDataTable foldersDataTable = m_compMDB.dataSet.Folders;
            TreeNode tnChild;
            DataRow[] drsFolder = foldersDataTable.Select("RecursiveParentID = '" + strParentID + "'");
            treeView.BeginUpdate();
            for (int i = 0; i < drsFolder.Length; i++)
            {
                DataSetOPC.FoldersRow foldersRow = (DataSetOPC.FoldersRow)drsFolder[i];
                tnChild = new TreeNode(foldersRow.Name.ToString());
                tnChild.Tag = foldersRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.FolderClose;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.FolderOpen;
                rootNode.Nodes.Add(tnChild);
                // Index i is the folder added in this pass, because folders are added before any
                // data items and in drsFolder order.
                TreeNode tnFolder = rootNode.Nodes[i];
                RecursiveFoldersTreeNode(ref tnFolder, foldersRow.ID.ToString());
            }
            // Data items are matched by ParentID against the same folder ID, so a folder's items
            // always follow its subfolders.
            DataRow[] drsDataItem = dataItemsDataTable.Select("ParentID = '" + strParentID + "'");
            foreach (DataSetOPC.DataItemsRow dataItemRow in drsDataItem)
            {
                tnChild = new TreeNode(dataItemRow.Name.ToString());
                tnChild.Tag = dataItemRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                rootNode.Nodes.Add(tnChild);
            }
            treeView.EndUpdate();
        }

        /// <summary>
        /// Runs the same depth-first walk as RecursiveFoldersTreeNode, but over the
        /// Template1Folders and Template1DataItems tables, and shows Template1 folder images. Its
        /// data items use the same channel images as ordinary items.
        /// </summary>
        private void RecursiveTemplate1FoldersTreeNode(ref TreeNode rootNode, string strParentID)
        {
            DataSetOPC.Template1DataItemsDataTable template1DataItemsDataTable = m_compMDB.dataSet.Template1DataItems;
            DataSetOPC.Template1FoldersDataTable template1FoldersDataTable = m_compMDB.dataSet.Template1Folders;
            TreeNode tnChild;
            DataRow[] drsFolder = template1FoldersDataTable.Select("RecursiveParentID = '" + strParentID + "'");
            treeView.BeginUpdate();
            for (int i = 0; i < drsFolder.Length; i++)
            {
                DataSetOPC.Template1FoldersRow template1FoldersRow = (DataSetOPC.Template1FoldersRow)drsFolder[i];
                tnChild = new TreeNode(template1FoldersRow.Name.ToString());
                tnChild.Tag = template1FoldersRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.Template1FolderClose;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.Template1FolderOpen;
                rootNode.Nodes.Add(tnChild);
                // This works for the same reason as in the ordinary walk: child folders fill
                // positions 0..i before any item is added.
                TreeNode tnFolder = rootNode.Nodes[i];
                RecursiveTemplate1FoldersTreeNode(ref tnFolder, template1FoldersRow.ID.ToString());
            }
            DataRow[] drsDataItem = template1DataItemsDataTable.Select("ParentID = '" + strParentID + "'");
            foreach (DataSetOPC.Template1DataItemsRow dataItemRow in drsDataItem)
            {
                tnChild = new TreeNode(dataItemRow.Name.ToString());
                tnChild.Tag = dataItemRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                rootNode.Nodes.Add(tnChild);
            }
            treeView.EndUpdate();
        }

        /// <summary>
        /// Runs the same depth-first walk over the Template2Folders and Template2DataItems tables,
        /// with Template2 folder images. Its ordering and tree precondition match the other two
        /// walks.
        /// </summary>
        private void RecursiveTemplate2FoldersTreeNode(ref TreeNode rootNode, string strParentID)
        {
            DataSetOPC.Template2DataItemsDataTable template2DataItemsDataTable = m_compMDB.dataSet.Template2DataItems;
            DataSetOPC.Template2FoldersDataTable template2FoldersDataTable = m_compMDB.dataSet.Template2Folders;
            TreeNode tnChild;
            DataRow[] drsFolder = template2FoldersDataTable.Select("RecursiveParentID = '" + strParentID + "'");
            treeView.BeginUpdate();
            for (int i = 0; i < drsFolder.Length; i++)
            {
                DataSetOPC.Template2FoldersRow template2FoldersRow = (DataSetOPC.Template2FoldersRow)drsFolder[i];
                tnChild = new TreeNode(template2FoldersRow.Name.ToString());
                tnChild.Tag = template2FoldersRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.Template2FolderClose;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.Template2FolderOpen;
                rootNode.Nodes.Add(tnChild);
                // Position i holds the folder just added, since data items are appended only after
                // the loop ends.
                TreeNode tnFolder = rootNode.Nodes[i];
                RecursiveTemplate2FoldersTreeNode(ref tnFolder, template2FoldersRow.ID.ToString());
            }
            DataRow[] drsDataItem = template2DataItemsDataTable.Select("ParentID = '" + strParentID + "'");
            foreach (DataSetOPC.Template2DataItemsRow dataItemRow in drsDataItem)
            {
                tnChild = new TreeNode(dataItemRow.Name.ToString());
                tnChild.Tag = dataItemRow.ID;
                tnChild.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                tnChild.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                rootNode.Nodes.Add(tnChild);
            }
            treeView.EndUpdate();
        }

        /// <summary>
        /// Closes each child editor form that is open and sets its field to null, so later checks
        /// treat that editor as absent. Fields that are already null are skipped, so calling this
        /// again does nothing more.
        /// </summary>
        private void ReleaseAllFormResource()
        {
            if (this.formPorts != null)
            {
                this.formPorts.Close();
                this.formPorts = null;
            }
            if (this.formDevices != null)
            {
                this.formDevices.Close();
                this.formDevices = null;
            }
            if (this.formFolders != null)
            {
                this.formFolders.Close();
                this.formFolders = null;
            }
            if (this.formDataItems != null)
            {
                this.formDataItems.Close();
                this.formDataItems = null;
            }
            if (this.formConversions != null)
            {
                this.formConversions.Close();
                this.formConversions = null;
            }
            if (this.formSimulations != null)
            {
                this.formSimulations.Close();
                this.formSimulations = null;
            }
            if (this.formTemplateFoldersRoot != null)
            {
                this.formTemplateFoldersRoot.Close();
                this.formTemplateFoldersRoot = null;
            }
            if (this.formTemplateFolders != null)
            {
                this.formTemplateFolders.Close();
                this.formTemplateFolders = null;
            }
            if (this.formDeviceParameters != null)
            {
                this.formDeviceParameters.Close();
                this.formDeviceParameters = null;
            }
            if (this.formAlarmDigital != null)
            {
                this.formAlarmDigital.Close();
                this.formAlarmDigital = null;
            }
            if (this.formAlarmLimit != null)
            {
                this.formAlarmLimit.Close();
                this.formAlarmLimit = null;
            }
        }

        /// <summary>
        /// Passes only the selected node on. This keeps the selection handling callable with a node
        /// directly, apart from the event arguments.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeViewAfterSelect(e.Node);
        }
    }
}
