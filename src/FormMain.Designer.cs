using Ralmerio.CompOPC;
using Ralmerio.WinCtlLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;



namespace IxviRa
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Builds the form's layout; the three 39-entry image lists share index positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.StatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelObjNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.imgListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.ctxtMenu_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.adjustListviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMenu_TreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simulationSignalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limitAlarmDefinitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalAlarmDefinitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.multiplyItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nothingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu_Monitor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList_OPCtype = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerMainMonitor = new System.Windows.Forms.SplitContainer();
            this.splitContainerLR = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList_g16 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerUD = new System.Windows.Forms.SplitContainer();
            this.listView = new System.Windows.Forms.ListView();
            this.listViewMointor = new System.Windows.Forms.ListView();
            this.columnHeader1 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader2 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader3 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader4 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader5 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader6 = (new System.Windows.Forms.ColumnHeader());
            this.template1FolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.template2FolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleTemplateFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parameterizedTemplateFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_p16 = new System.Windows.Forms.ImageList(this.components);
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.ribbonOrbMenuItem1 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonDescriptionMenuItem1 = new System.Windows.Forms.RibbonDescriptionMenuItem();
            this.ribbonOrbMenuItem2 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel_File = new System.Windows.Forms.RibbonPanel();
            this.toolNew = new System.Windows.Forms.RibbonButton();
            this.toolOpen = new System.Windows.Forms.RibbonButton();
            this.toolSaveAs = new System.Windows.Forms.RibbonButton();
            this.toolCsvExport = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportAll = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator3 = new System.Windows.Forms.RibbonSeparator();
            this.rbtnCsvExportConversions = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportSimulations = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportLimitAlarms = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportDigitalAlarms = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator4 = new System.Windows.Forms.RibbonSeparator();
            this.rbtnCsvExportPorts = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportDevices = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportFolders = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvExportDataItems = new System.Windows.Forms.RibbonButton();
            this.toolCsvImport = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportAll = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
            this.rbtnCsvImportConversions = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportSimulations = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportLimitAlarms = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportDigitalAlarms = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator2 = new System.Windows.Forms.RibbonSeparator();
            this.rbtnCsvImportPorts = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportDevices = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportFolders = new System.Windows.Forms.RibbonButton();
            this.rbtnCsvImportDataItems = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel_AddItem = new System.Windows.Forms.RibbonPanel();
            this.ribbonbtn_Port = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Device = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Folder = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_DataItem = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Conversion = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Simulation = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_LimitAlarm = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_DigitalAlarm = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Delete = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel_Tools = new System.Windows.Forms.RibbonPanel();
            this.multiplyToolStripMenuItem = new System.Windows.Forms.RibbonButton();
            this.toolMonitor = new System.Windows.Forms.RibbonButton();
            this.ribbonTab2 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel_Options = new System.Windows.Forms.RibbonPanel();
            this.setActiveDatabaseToolStripMenuItem = new System.Windows.Forms.RibbonButton();
            this.ribbonbtn_Setting = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel_Help = new System.Windows.Forms.RibbonPanel();
            this.registerToolStripMenuItem = new System.Windows.Forms.RibbonButton();
            this.aboutApplicationToolStripMenuItem = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel_Exit = new System.Windows.Forms.RibbonPanel();
            this.exitToolStripMenuItem = new System.Windows.Forms.RibbonButton();
            this.ctxtMenu_ListView.SuspendLayout();
            this.ctxtMenu_TreeView.SuspendLayout();
            this.ctxMenu_Monitor.SuspendLayout();
            this.splitContainerMainMonitor.Panel1.SuspendLayout();
            this.splitContainerMainMonitor.Panel2.SuspendLayout();
            this.splitContainerMainMonitor.SuspendLayout();
            this.splitContainerLR.Panel1.SuspendLayout();
            this.splitContainerLR.Panel2.SuspendLayout();
            this.splitContainerLR.SuspendLayout();
            this.splitContainerUD.Panel1.SuspendLayout();
            this.splitContainerUD.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusbar
            // 
            this.statusbar.Location = new System.Drawing.Point(0, 532);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(894, 22);
            this.statusbar.TabIndex = 1;
            // 
            // StatusLabelInfo
            // 
            this.StatusLabelInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusLabelInfo.Name = "StatusLabelInfo";
            this.StatusLabelInfo.Size = new System.Drawing.Size(660, 17);
            this.StatusLabelInfo.Spring = true;
            this.StatusLabelInfo.Text = "Ready";
            this.StatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusLabelInfo.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // StatusLabelObjNum
            // 
            this.StatusLabelObjNum.AutoSize = false;
            this.StatusLabelObjNum.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelObjNum.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusLabelObjNum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusLabelObjNum.Name = "StatusLabelObjNum";
            this.StatusLabelObjNum.Size = new System.Drawing.Size(100, 17);
            this.StatusLabelObjNum.Text = "Object(s)";
            this.StatusLabelObjNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgListTreeView
            // 
            this.imgListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTreeView.ImageStream")));
            this.imgListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListTreeView.Images.SetKeyName(0, "");
            this.imgListTreeView.Images.SetKeyName(1, "2-0005-32.ico");
            this.imgListTreeView.Images.SetKeyName(2, "Sql-runner.ico");
            this.imgListTreeView.Images.SetKeyName(3, "fatekPlc.ico");
            this.imgListTreeView.Images.SetKeyName(4, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(5, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(6, "puzzle.ico");
            this.imgListTreeView.Images.SetKeyName(7, "puzzle.ico");
            this.imgListTreeView.Images.SetKeyName(8, "puzzle.ico");
            this.imgListTreeView.Images.SetKeyName(9, "puzzle.ico");
            this.imgListTreeView.Images.SetKeyName(10, "Bar-chart.ico");
            this.imgListTreeView.Images.SetKeyName(11, "Increase.ico");
            this.imgListTreeView.Images.SetKeyName(12, "Scheduled Tasks .ico");
            this.imgListTreeView.Images.SetKeyName(13, "Recent Documents .ico");
            this.imgListTreeView.Images.SetKeyName(14, "");
            this.imgListTreeView.Images.SetKeyName(15, "");
            this.imgListTreeView.Images.SetKeyName(16, "");
            this.imgListTreeView.Images.SetKeyName(17, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(18, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(19, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(20, "Folder .ico");
            this.imgListTreeView.Images.SetKeyName(21, "");
            this.imgListTreeView.Images.SetKeyName(22, "NewfatekPlc.ico");
            this.imgListTreeView.Images.SetKeyName(23, "");
            this.imgListTreeView.Images.SetKeyName(24, "Newpuzzle.ico");
            this.imgListTreeView.Images.SetKeyName(25, "NewIncrease.ico");
            this.imgListTreeView.Images.SetKeyName(26, "NewRecent Documents .ico");
            this.imgListTreeView.Images.SetKeyName(27, "");
            this.imgListTreeView.Images.SetKeyName(28, "");
            this.imgListTreeView.Images.SetKeyName(29, "");
            this.imgListTreeView.Images.SetKeyName(30, "");
            this.imgListTreeView.Images.SetKeyName(31, "DeviceParametersRoot.ico");
            this.imgListTreeView.Images.SetKeyName(32, "DeviceParameters.ico");
            this.imgListTreeView.Images.SetKeyName(33, "NewDeviceParameters.ico");
            this.imgListTreeView.Images.SetKeyName(34, "alarm.ico");
            this.imgListTreeView.Images.SetKeyName(35, "LimitAlarm.ico");
            this.imgListTreeView.Images.SetKeyName(36, "DigitaltAlarm.ico");
            this.imgListTreeView.Images.SetKeyName(37, "NewLimitAlarm.ico");
            this.imgListTreeView.Images.SetKeyName(38, "NewDigitaltAlarm.ico");
            // 
            // ctxtMenu_ListView
            // 
            this.ctxtMenu_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.toolStripSeparator4,
            this.adjustListviewToolStripMenuItem});
            this.ctxtMenu_ListView.Name = "ctxtMenu_ListView";
            this.ctxtMenu_ListView.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctxtMenu_ListView.Size = new System.Drawing.Size(158, 76);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(154, 6);
            // 
            // adjustListviewToolStripMenuItem
            // 
            this.adjustListviewToolStripMenuItem.Name = "adjustListviewToolStripMenuItem";
            this.adjustListviewToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.adjustListviewToolStripMenuItem.Text = "Adjust Listview";
            this.adjustListviewToolStripMenuItem.Click += new System.EventHandler(this.adjustListviewToolStripMenuItem_Click);
            // 
            // ctxtMenu_TreeView
            // 
            this.ctxtMenu_TreeView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ctxtMenu_TreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.multiplyItemsToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteToolStripMenuItem});
            this.ctxtMenu_TreeView.Name = "ctxtMenu_TreeView";
            this.ctxtMenu_TreeView.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctxtMenu_TreeView.Size = new System.Drawing.Size(123, 82);
            this.ctxtMenu_TreeView.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenu_TreeView_Opening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.folderToolStripMenuItem,
            this.dataItemToolStripMenuItem,
            this.conversionToolStripMenuItem,
            this.simulationSignalToolStripMenuItem,
            this.limitAlarmDefinitionToolStripMenuItem,
            this.digitalAlarmDefinitionToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // portToolStripMenuItem
            // 
            this.portToolStripMenuItem.Name = "portToolStripMenuItem";
            this.portToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.portToolStripMenuItem.Text = "Port";
            this.portToolStripMenuItem.Click += new System.EventHandler(this.portToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.deviceToolStripMenuItem.Text = "Device";
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // folderToolStripMenuItem
            // 
            this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
            this.folderToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.folderToolStripMenuItem.Text = "Folder";
            this.folderToolStripMenuItem.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // dataItemToolStripMenuItem
            // 
            this.dataItemToolStripMenuItem.Name = "dataItemToolStripMenuItem";
            this.dataItemToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.dataItemToolStripMenuItem.Text = "Data Item";
            this.dataItemToolStripMenuItem.Click += new System.EventHandler(this.dataItemToolStripMenuItem_Click);
            // 
            // conversionToolStripMenuItem
            // 
            this.conversionToolStripMenuItem.Name = "conversionToolStripMenuItem";
            this.conversionToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.conversionToolStripMenuItem.Text = "Conversion";
            this.conversionToolStripMenuItem.Click += new System.EventHandler(this.conversionToolStripMenuItem_Click);
            // 
            // simulationSignalToolStripMenuItem
            // 
            this.simulationSignalToolStripMenuItem.Name = "simulationSignalToolStripMenuItem";
            this.simulationSignalToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.simulationSignalToolStripMenuItem.Text = "Simulation Signal";
            this.simulationSignalToolStripMenuItem.Click += new System.EventHandler(this.simulationSignalToolStripMenuItem_Click);
            // 
            // limitAlarmDefinitionToolStripMenuItem
            // 
            this.limitAlarmDefinitionToolStripMenuItem.Name = "limitAlarmDefinitionToolStripMenuItem";
            this.limitAlarmDefinitionToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.limitAlarmDefinitionToolStripMenuItem.Text = "Limit Alarm Definition";
            this.limitAlarmDefinitionToolStripMenuItem.Click += new System.EventHandler(this.limitAlarmDefinitionToolStripMenuItem_Click);
            // 
            // digitalAlarmDefinitionToolStripMenuItem
            // 
            this.digitalAlarmDefinitionToolStripMenuItem.Name = "digitalAlarmDefinitionToolStripMenuItem";
            this.digitalAlarmDefinitionToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.digitalAlarmDefinitionToolStripMenuItem.Text = "Digital Alarm Definition";
            this.digitalAlarmDefinitionToolStripMenuItem.Click += new System.EventHandler(this.digitalAlarmDefinitionToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // multiplyItemsToolStripMenuItem
            // 
            this.multiplyItemsToolStripMenuItem.Name = "multiplyItemsToolStripMenuItem";
            this.multiplyItemsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.multiplyItemsToolStripMenuItem.Text = "Multiply";
            this.multiplyItemsToolStripMenuItem.Click += new System.EventHandler(this.multiplyItemsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(119, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // nothingToolStripMenuItem
            // 
            this.nothingToolStripMenuItem.Name = "nothingToolStripMenuItem";
            this.nothingToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.nothingToolStripMenuItem.Text = "(nothing)";
            // 
            // ctxMenu_Monitor
            // 
            this.ctxMenu_Monitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexToolStripMenuItem});
            this.ctxMenu_Monitor.Name = "ctxMenu_Monitor";
            this.ctxMenu_Monitor.Size = new System.Drawing.Size(168, 26);
            // 
            // hexToolStripMenuItem
            // 
            this.hexToolStripMenuItem.CheckOnClick = true;
            this.hexToolStripMenuItem.Name = "hexToolStripMenuItem";
            this.hexToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.hexToolStripMenuItem.Text = "Show Hex Value";
            this.hexToolStripMenuItem.Click += new System.EventHandler(this.hexToolStripMenuItem_Click);
            // 
            // imgList_OPCtype
            // 
            this.imgList_OPCtype.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_OPCtype.ImageStream")));
            this.imgList_OPCtype.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_OPCtype.Images.SetKeyName(0, "OPC16.ico");
            this.imgList_OPCtype.Images.SetKeyName(1, "OPCTCP16.ico");
            this.imgList_OPCtype.Images.SetKeyName(2, "OPC_ethernet_32x32.png");
            this.imgList_OPCtype.Images.SetKeyName(3, "OPC_serial_32x32.png");
            this.imgList_OPCtype.Images.SetKeyName(4, "OPCADAM16.ico");
            // 
            // splitContainerMainMonitor
            // 
            this.splitContainerMainMonitor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerMainMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMainMonitor.Location = new System.Drawing.Point(0, 120);
            this.splitContainerMainMonitor.Name = "splitContainerMainMonitor";
            this.splitContainerMainMonitor.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMainMonitor.Panel1
            // 
            this.splitContainerMainMonitor.Panel1.Controls.Add(this.splitContainerLR);
            // 
            // splitContainerMainMonitor.Panel2
            // 
            this.splitContainerMainMonitor.Panel2.Controls.Add(this.listViewMointor);
            this.splitContainerMainMonitor.Size = new System.Drawing.Size(894, 412);
            this.splitContainerMainMonitor.SplitterDistance = 154;
            this.splitContainerMainMonitor.TabIndex = 9;
            // 
            // splitContainerLR
            // 
            this.splitContainerLR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerLR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLR.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLR.Name = "splitContainerLR";
            // 
            // splitContainerLR.Panel1
            // 
            this.splitContainerLR.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainerLR.Panel2
            // 
            this.splitContainerLR.Panel2.Controls.Add(this.splitContainerUD);
            this.splitContainerLR.Size = new System.Drawing.Size(890, 150);
            this.splitContainerLR.SplitterDistance = 174;
            this.splitContainerLR.TabIndex = 4;
            // 
            // treeView
            // 
            this.treeView.ContextMenuStrip = this.ctxtMenu_TreeView;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.HotTracking = true;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList_g16;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(172, 148);
            this.treeView.TabIndex = 3;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // imageList_g16
            // 
            this.imageList_g16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_g16.ImageStream")));
            this.imageList_g16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_g16.Images.SetKeyName(0, "g16_about.png");
            this.imageList_g16.Images.SetKeyName(1, "g16_COMPort.png");
            this.imageList_g16.Images.SetKeyName(2, "g16_fatek_space.png");
            this.imageList_g16.Images.SetKeyName(3, "g16_FBsPLC.png");
            this.imageList_g16.Images.SetKeyName(4, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(5, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(6, "g16_dadaitem.png");
            this.imageList_g16.Images.SetKeyName(7, "g16_dadaitem.png");
            this.imageList_g16.Images.SetKeyName(8, "g16_dadaitem.png");
            this.imageList_g16.Images.SetKeyName(9, "g16_dadaitem.png");
            this.imageList_g16.Images.SetKeyName(10, "g16_data-scaling-package.png");
            this.imageList_g16.Images.SetKeyName(11, "g16_data-scaling.png");
            this.imageList_g16.Images.SetKeyName(12, "g16_simulation-package.png");
            this.imageList_g16.Images.SetKeyName(13, "g16_simulation.png");
            this.imageList_g16.Images.SetKeyName(14, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(15, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(16, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(17, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(18, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(19, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(20, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(21, "gray16_COMPort.png");
            this.imageList_g16.Images.SetKeyName(22, "gray16_FBsPLC.png");
            this.imageList_g16.Images.SetKeyName(23, "gray16_folder.png");
            this.imageList_g16.Images.SetKeyName(24, "gray16_dadaitem.png");
            this.imageList_g16.Images.SetKeyName(25, "gray16_data-scaling.png");
            this.imageList_g16.Images.SetKeyName(26, "gray16_simulation.png");
            this.imageList_g16.Images.SetKeyName(27, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(28, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(29, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(30, "g16_folder.png");
            this.imageList_g16.Images.SetKeyName(31, "g16_setteng.png");
            this.imageList_g16.Images.SetKeyName(32, "g16_setteng.png");
            this.imageList_g16.Images.SetKeyName(33, "g16_setteng.png");
            this.imageList_g16.Images.SetKeyName(34, "g16_alarm.png");
            this.imageList_g16.Images.SetKeyName(35, "g16_limit-alarm.png");
            this.imageList_g16.Images.SetKeyName(36, "g16_digital-alarm.png");
            this.imageList_g16.Images.SetKeyName(37, "gray16_limit-alarm.png");
            this.imageList_g16.Images.SetKeyName(38, "gray16_digital-alarm.png");
            // 
            // splitContainerUD
            // 
            this.splitContainerUD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerUD.Location = new System.Drawing.Point(0, 0);
            this.splitContainerUD.Name = "splitContainerUD";
            this.splitContainerUD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerUD.Panel1
            // 
            this.splitContainerUD.Panel1.Controls.Add(this.listView);
            this.splitContainerUD.Size = new System.Drawing.Size(712, 150);
            this.splitContainerUD.SplitterDistance = 49;
            this.splitContainerUD.TabIndex = 0;
            // 
            // listView
            // 
            this.listView.ContextMenuStrip = this.ctxtMenu_ListView;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.LargeImageList = this.imageList_g16;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(710, 47);
            this.listView.SmallImageList = this.imgListTreeView;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            this.listView.Enter += new System.EventHandler(this.listView_Enter);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            // 
            // listViewMointor
            // 
            this.listViewMointor.CheckBoxes = true;
            this.listViewMointor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewMointor.ContextMenuStrip = this.ctxMenu_Monitor;
            this.listViewMointor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMointor.GridLines = true;
            this.listViewMointor.Location = new System.Drawing.Point(0, 0);
            this.listViewMointor.Name = "listViewMointor";
            this.listViewMointor.Size = new System.Drawing.Size(890, 250);
            this.listViewMointor.TabIndex = 0;
            this.listViewMointor.UseCompatibleStateImageBehavior = false;
            this.listViewMointor.View = System.Windows.Forms.View.Details;
            this.listViewMointor.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMointor_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item ID";
            this.columnHeader1.Width = 225;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Timestamp";
            this.columnHeader3.Width = 148;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Quality";
            this.columnHeader4.Width = 85;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Subquality";
            this.columnHeader5.Width = 98;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Limit";
            this.columnHeader6.Width = 90;
            // 
            // template1FolderToolStripMenuItem
            // 
            this.template1FolderToolStripMenuItem.Name = "template1FolderToolStripMenuItem";
            this.template1FolderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.template1FolderToolStripMenuItem.Text = "Folder";
            this.template1FolderToolStripMenuItem.Click += new System.EventHandler(this.template1FolderToolStripMenuItem_Click);
            // 
            // template2FolderToolStripMenuItem
            // 
            this.template2FolderToolStripMenuItem.Name = "template2FolderToolStripMenuItem";
            this.template2FolderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.template2FolderToolStripMenuItem.Text = "Folder";
            this.template2FolderToolStripMenuItem.Click += new System.EventHandler(this.template2FolderToolStripMenuItem_Click);
            // 
            // simpleTemplateFolderToolStripMenuItem
            // 
            this.simpleTemplateFolderToolStripMenuItem.Name = "simpleTemplateFolderToolStripMenuItem";
            this.simpleTemplateFolderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.simpleTemplateFolderToolStripMenuItem.Text = "Simple Template Folder";
            this.simpleTemplateFolderToolStripMenuItem.Click += new System.EventHandler(this.simpleTemplateFolderToolStripMenuItem_Click);
            // 
            // parameterizedTemplateFolderToolStripMenuItem
            // 
            this.parameterizedTemplateFolderToolStripMenuItem.Name = "parameterizedTemplateFolderToolStripMenuItem";
            this.parameterizedTemplateFolderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.parameterizedTemplateFolderToolStripMenuItem.Text = "Parameterized Template Folder";
            this.parameterizedTemplateFolderToolStripMenuItem.Click += new System.EventHandler(this.parameterizedTemplateFolderToolStripMenuItem_Click);
            // 
            // deviceParametersToolStripMenuItem
            // 
            this.deviceParametersToolStripMenuItem.Name = "deviceParametersToolStripMenuItem";
            this.deviceParametersToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.deviceParametersToolStripMenuItem.Text = "Device Parameters";
            this.deviceParametersToolStripMenuItem.Click += new System.EventHandler(this.deviceParametersToolStripMenuItem_Click);
            // 
            // imageList_p16
            // 
            this.imageList_p16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_p16.ImageStream")));
            this.imageList_p16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_p16.Images.SetKeyName(0, "p16_about.png");
            this.imageList_p16.Images.SetKeyName(1, "p16_COMPort.png");
            this.imageList_p16.Images.SetKeyName(2, "p16_fatek_space.png");
            this.imageList_p16.Images.SetKeyName(3, "p16_FBsPLC.png");
            this.imageList_p16.Images.SetKeyName(4, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(5, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(6, "p16_dadaitem.png");
            this.imageList_p16.Images.SetKeyName(7, "p16_dadaitem.png");
            this.imageList_p16.Images.SetKeyName(8, "p16_dadaitem.png");
            this.imageList_p16.Images.SetKeyName(9, "p16_dadaitem.png");
            this.imageList_p16.Images.SetKeyName(10, "p16_data-scaling-package.png");
            this.imageList_p16.Images.SetKeyName(11, "p16_data-scaling.png");
            this.imageList_p16.Images.SetKeyName(12, "p16_simulation-package.png");
            this.imageList_p16.Images.SetKeyName(13, "p16simulation.png");
            this.imageList_p16.Images.SetKeyName(14, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(15, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(16, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(17, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(18, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(19, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(20, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(21, "gray16_COMPort.png");
            this.imageList_p16.Images.SetKeyName(22, "gray16_FBsPLC.png");
            this.imageList_p16.Images.SetKeyName(23, "gray16_folder.png");
            this.imageList_p16.Images.SetKeyName(24, "gray16_dadaitem.png");
            this.imageList_p16.Images.SetKeyName(25, "gray16_data-scaling.png");
            this.imageList_p16.Images.SetKeyName(26, "gray16_simulation.png");
            this.imageList_p16.Images.SetKeyName(27, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(28, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(29, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(30, "p16_folder.png");
            this.imageList_p16.Images.SetKeyName(31, "p16_setteng.png");
            this.imageList_p16.Images.SetKeyName(32, "p16_setteng.png");
            this.imageList_p16.Images.SetKeyName(33, "p16_setteng.png");
            this.imageList_p16.Images.SetKeyName(34, "p16_alarm.png");
            this.imageList_p16.Images.SetKeyName(35, "p16limit-alarm.png");
            this.imageList_p16.Images.SetKeyName(36, "p16_digital-alarm.png");
            this.imageList_p16.Images.SetKeyName(37, "gray16_limit-alarm.png");
            this.imageList_p16.Images.SetKeyName(38, "gray16_digital-alarm.png");
            // 
            // ribbon1
            // 
            this.ribbon1.CaptionBarVisible = false;
            this.ribbon1.Font = new System.Drawing.Font("微軟正黑體", 9F);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem1);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem2);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.saveAsToolStripMenuItem);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 204);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbImage = ((System.Drawing.Image)(resources.GetObject("ribbon1.OrbImage")));
            this.ribbon1.QuickAcessToolbar.Visible = false;
            this.ribbon1.Size = new System.Drawing.Size(894, 120);
            this.ribbon1.TabIndex = 8;
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.Tabs.Add(this.ribbonTab2);
            this.ribbon1.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.ribbon1.Text = "ribbon2";
            // 
            // ribbonOrbMenuItem1
            // 
            this.ribbonOrbMenuItem1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem1.DropDownItems.Add(this.ribbonDescriptionMenuItem1);
            this.ribbonOrbMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem1.Image")));
            this.ribbonOrbMenuItem1.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonOrbMenuItem1.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonOrbMenuItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem1.SmallImage")));
            this.ribbonOrbMenuItem1.Text = "New";
            this.ribbonOrbMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);

            // 
            // ribbonDescriptionMenuItem1
            // 
            this.ribbonDescriptionMenuItem1.DescriptionBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ribbonDescriptionMenuItem1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonDescriptionMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.Image")));
            this.ribbonDescriptionMenuItem1.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonDescriptionMenuItem1.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonDescriptionMenuItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.SmallImage")));
            this.ribbonDescriptionMenuItem1.Text = "ribbonDescriptionMenuItem1";
            // 
            // ribbonOrbMenuItem2
            // 
            this.ribbonOrbMenuItem2.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem2.Image")));
            this.ribbonOrbMenuItem2.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonOrbMenuItem2.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonOrbMenuItem2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem2.SmallImage")));
            this.ribbonOrbMenuItem2.Text = "Open";
            this.ribbonOrbMenuItem2.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.saveAsToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.saveAsToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.SmallImage")));
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanel_File);
            this.ribbonTab1.Panels.Add(this.ribbonPanel_AddItem);
            this.ribbonTab1.Panels.Add(this.ribbonPanel_Tools);
            this.ribbonTab1.Text = "User";
            // 
            // ribbonPanel_File
            // 
            this.ribbonPanel_File.Items.Add(this.toolNew);
            this.ribbonPanel_File.Items.Add(this.toolOpen);
            this.ribbonPanel_File.Items.Add(this.toolSaveAs);
            this.ribbonPanel_File.Items.Add(this.toolCsvExport);
            this.ribbonPanel_File.Items.Add(this.toolCsvImport);
            this.ribbonPanel_File.Text = "File";
            // 
            // toolNew
            // 
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolNew.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolNew.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolNew.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolNew.SmallImage")));
            this.toolNew.Text = "New";
            this.toolNew.ToolTip = "Create a new database";
            this.toolNew.Click += new System.EventHandler(this.toolNewFile_Click);
            // 
            // toolOpen
            // 
            this.toolOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolOpen.Image")));
            this.toolOpen.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolOpen.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolOpen.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolOpen.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolOpen.SmallImage")));
            this.toolOpen.Text = "Open";
            this.toolOpen.ToolTip = "Open an existing database";
            this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
            // 
            // toolSaveAs
            // 
            this.toolSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolSaveAs.Image")));
            this.toolSaveAs.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolSaveAs.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolSaveAs.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolSaveAs.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolSaveAs.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolSaveAs.SmallImage")));
            this.toolSaveAs.Text = "Save";
            this.toolSaveAs.ToolTip = "Save current database under different name";
            this.toolSaveAs.Click += new System.EventHandler(this.toolSaveAs_Click);
            // 
            // toolCsvExport
            // 
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportAll);
            this.toolCsvExport.DropDownItems.Add(this.ribbonSeparator3);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportConversions);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportSimulations);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportLimitAlarms);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportDigitalAlarms);
            this.toolCsvExport.DropDownItems.Add(this.ribbonSeparator4);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportPorts);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportDevices);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportFolders);
            this.toolCsvExport.DropDownItems.Add(this.rbtnCsvExportDataItems);
            this.toolCsvExport.Image = ((System.Drawing.Image)(resources.GetObject("toolCsvExport.Image")));
            this.toolCsvExport.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolCsvExport.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolCsvExport.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolCsvExport.SmallImage")));
            this.toolCsvExport.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.toolCsvExport.Text = "Export";
            // 
            // rbtnCsvExportAll
            // 
            this.rbtnCsvExportAll.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportAll.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportAll.Image")));
            this.rbtnCsvExportAll.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportAll.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportAll.SmallImage")));
            this.rbtnCsvExportAll.Text = "All";
            this.rbtnCsvExportAll.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportConversions
            // 
            this.rbtnCsvExportConversions.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportConversions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportConversions.Image")));
            this.rbtnCsvExportConversions.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportConversions.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportConversions.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportConversions.SmallImage")));
            this.rbtnCsvExportConversions.Text = "Data Conversions";
            this.rbtnCsvExportConversions.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportSimulations
            // 
            this.rbtnCsvExportSimulations.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportSimulations.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportSimulations.Image")));
            this.rbtnCsvExportSimulations.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportSimulations.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportSimulations.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportSimulations.SmallImage")));
            this.rbtnCsvExportSimulations.Text = "Simulation Signals";
            this.rbtnCsvExportSimulations.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportLimitAlarms
            // 
            this.rbtnCsvExportLimitAlarms.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportLimitAlarms.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportLimitAlarms.Image")));
            this.rbtnCsvExportLimitAlarms.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportLimitAlarms.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportLimitAlarms.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportLimitAlarms.SmallImage")));
            this.rbtnCsvExportLimitAlarms.Text = "Limit Alarms";
            this.rbtnCsvExportLimitAlarms.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportDigitalAlarms
            // 
            this.rbtnCsvExportDigitalAlarms.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportDigitalAlarms.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDigitalAlarms.Image")));
            this.rbtnCsvExportDigitalAlarms.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDigitalAlarms.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDigitalAlarms.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDigitalAlarms.SmallImage")));
            this.rbtnCsvExportDigitalAlarms.Text = "Digital Alarms";
            this.rbtnCsvExportDigitalAlarms.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportPorts
            // 
            this.rbtnCsvExportPorts.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportPorts.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportPorts.Image")));
            this.rbtnCsvExportPorts.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportPorts.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportPorts.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportPorts.SmallImage")));
            this.rbtnCsvExportPorts.Text = "Ports";
            this.rbtnCsvExportPorts.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportDevices
            // 
            this.rbtnCsvExportDevices.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportDevices.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDevices.Image")));
            this.rbtnCsvExportDevices.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDevices.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDevices.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDevices.SmallImage")));
            this.rbtnCsvExportDevices.Text = "Devices";
            this.rbtnCsvExportDevices.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportFolders
            // 
            this.rbtnCsvExportFolders.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportFolders.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportFolders.Image")));
            this.rbtnCsvExportFolders.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportFolders.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportFolders.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportFolders.SmallImage")));
            this.rbtnCsvExportFolders.Text = "Folders";
            this.rbtnCsvExportFolders.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // rbtnCsvExportDataItems
            // 
            this.rbtnCsvExportDataItems.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvExportDataItems.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDataItems.Image")));
            this.rbtnCsvExportDataItems.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDataItems.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvExportDataItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvExportDataItems.SmallImage")));
            this.rbtnCsvExportDataItems.Text = "Data Items";
            this.rbtnCsvExportDataItems.Click += new System.EventHandler(this.rbtnCsvExportFuncs_Click);
            // 
            // toolCsvImport
            // 
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportAll);
            this.toolCsvImport.DropDownItems.Add(this.ribbonSeparator1);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportConversions);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportSimulations);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportLimitAlarms);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportDigitalAlarms);
            this.toolCsvImport.DropDownItems.Add(this.ribbonSeparator2);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportPorts);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportDevices);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportFolders);
            this.toolCsvImport.DropDownItems.Add(this.rbtnCsvImportDataItems);
            this.toolCsvImport.Image = ((System.Drawing.Image)(resources.GetObject("toolCsvImport.Image")));
            this.toolCsvImport.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolCsvImport.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolCsvImport.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolCsvImport.SmallImage")));
            this.toolCsvImport.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.toolCsvImport.Text = "Import";
            // 
            // rbtnCsvImportAll
            // 
            this.rbtnCsvImportAll.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportAll.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportAll.Image")));
            this.rbtnCsvImportAll.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportAll.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportAll.SmallImage")));
            this.rbtnCsvImportAll.Text = "All";
            this.rbtnCsvImportAll.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportConversions
            // 
            this.rbtnCsvImportConversions.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportConversions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportConversions.Image")));
            this.rbtnCsvImportConversions.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportConversions.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportConversions.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportConversions.SmallImage")));
            this.rbtnCsvImportConversions.Text = "Data Conversions";
            this.rbtnCsvImportConversions.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportSimulations
            // 
            this.rbtnCsvImportSimulations.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportSimulations.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportSimulations.Image")));
            this.rbtnCsvImportSimulations.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportSimulations.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportSimulations.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportSimulations.SmallImage")));
            this.rbtnCsvImportSimulations.Text = "Simulation Signals";
            this.rbtnCsvImportSimulations.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportLimitAlarms
            // 
            this.rbtnCsvImportLimitAlarms.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportLimitAlarms.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportLimitAlarms.Image")));
            this.rbtnCsvImportLimitAlarms.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportLimitAlarms.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportLimitAlarms.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportLimitAlarms.SmallImage")));
            this.rbtnCsvImportLimitAlarms.Text = "Limit Alarms";
            this.rbtnCsvImportLimitAlarms.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportDigitalAlarms
            // 
            this.rbtnCsvImportDigitalAlarms.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportDigitalAlarms.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDigitalAlarms.Image")));
            this.rbtnCsvImportDigitalAlarms.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDigitalAlarms.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDigitalAlarms.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDigitalAlarms.SmallImage")));
            this.rbtnCsvImportDigitalAlarms.Text = "Digital Alarms";
            this.rbtnCsvImportDigitalAlarms.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportPorts
            // 
            this.rbtnCsvImportPorts.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportPorts.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportPorts.Image")));
            this.rbtnCsvImportPorts.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportPorts.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportPorts.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportPorts.SmallImage")));
            this.rbtnCsvImportPorts.Text = "Ports";
            this.rbtnCsvImportPorts.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportDevices
            // 
            this.rbtnCsvImportDevices.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportDevices.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDevices.Image")));
            this.rbtnCsvImportDevices.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDevices.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDevices.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDevices.SmallImage")));
            this.rbtnCsvImportDevices.Text = "Devices";
            this.rbtnCsvImportDevices.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportFolders
            // 
            this.rbtnCsvImportFolders.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportFolders.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportFolders.Image")));
            this.rbtnCsvImportFolders.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportFolders.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportFolders.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportFolders.SmallImage")));
            this.rbtnCsvImportFolders.Text = "Folders";
            this.rbtnCsvImportFolders.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // rbtnCsvImportDataItems
            // 
            this.rbtnCsvImportDataItems.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rbtnCsvImportDataItems.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDataItems.Image")));
            this.rbtnCsvImportDataItems.MaximumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDataItems.MinimumSize = new System.Drawing.Size(0, 0);
            this.rbtnCsvImportDataItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCsvImportDataItems.SmallImage")));
            this.rbtnCsvImportDataItems.Text = "Data Items";
            this.rbtnCsvImportDataItems.Click += new System.EventHandler(this.rbtnCsvImportFuncs_Click);
            // 
            // ribbonPanel_AddItem
            // 
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Port);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Device);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Folder);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_DataItem);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Conversion);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Simulation);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_LimitAlarm);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_DigitalAlarm);
            this.ribbonPanel_AddItem.Items.Add(this.ribbonbtn_Delete);
            this.ribbonPanel_AddItem.Text = "Add Item";
            // 
            // ribbonbtn_Port
            // 
            this.ribbonbtn_Port.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Port.Image")));
            this.ribbonbtn_Port.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Port.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Port.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Port.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Port.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Port.SmallImage")));
            this.ribbonbtn_Port.Text = "Port";
            this.ribbonbtn_Port.ToolTip = "New a Port";
            this.ribbonbtn_Port.Click += new System.EventHandler(this.portToolStripMenuItem_Click);
            // 
            // ribbonbtn_Device
            // 
            this.ribbonbtn_Device.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Device.Image")));
            this.ribbonbtn_Device.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Device.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Device.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Device.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Device.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Device.SmallImage")));
            this.ribbonbtn_Device.Text = "Device";
            this.ribbonbtn_Device.ToolTip = "New a Device";
            this.ribbonbtn_Device.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // ribbonbtn_Folder
            // 
            this.ribbonbtn_Folder.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Folder.Image")));
            this.ribbonbtn_Folder.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Folder.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Folder.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Folder.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Folder.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Folder.SmallImage")));
            this.ribbonbtn_Folder.Text = "Folder";
            this.ribbonbtn_Folder.ToolTip = "New a Folder";
            this.ribbonbtn_Folder.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // ribbonbtn_DataItem
            // 
            this.ribbonbtn_DataItem.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_DataItem.Image")));
            this.ribbonbtn_DataItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_DataItem.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_DataItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_DataItem.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_DataItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_DataItem.SmallImage")));
            this.ribbonbtn_DataItem.Text = "Data Item";
            this.ribbonbtn_DataItem.ToolTip = "New a Data item";
            this.ribbonbtn_DataItem.Click += new System.EventHandler(this.dataItemToolStripMenuItem_Click);
            // 
            // ribbonbtn_Conversion
            // 
            this.ribbonbtn_Conversion.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Conversion.Image")));
            this.ribbonbtn_Conversion.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Conversion.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Conversion.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Conversion.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Conversion.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Conversion.SmallImage")));
            this.ribbonbtn_Conversion.Text = "Conversion";
            this.ribbonbtn_Conversion.ToolTip = "New a Conversion";
            this.ribbonbtn_Conversion.Click += new System.EventHandler(this.conversionToolStripMenuItem_Click);
            // 
            // ribbonbtn_Simulation
            // 
            this.ribbonbtn_Simulation.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Simulation.Image")));
            this.ribbonbtn_Simulation.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Simulation.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_Simulation.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Simulation.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_Simulation.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Simulation.SmallImage")));
            this.ribbonbtn_Simulation.Text = "Simulation";
            this.ribbonbtn_Simulation.ToolTip = "New a Simulation";
            this.ribbonbtn_Simulation.Click += new System.EventHandler(this.simulationSignalToolStripMenuItem_Click);
            // 
            // ribbonbtn_LimitAlarm
            // 
            this.ribbonbtn_LimitAlarm.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_LimitAlarm.Image")));
            this.ribbonbtn_LimitAlarm.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_LimitAlarm.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_LimitAlarm.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_LimitAlarm.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_LimitAlarm.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_LimitAlarm.SmallImage")));
            this.ribbonbtn_LimitAlarm.Text = "Limit   Alarm";
            this.ribbonbtn_LimitAlarm.ToolTip = "New a Limit Alarm Definition";
            this.ribbonbtn_LimitAlarm.Click += new System.EventHandler(this.limitAlarmDefinitionToolStripMenuItem_Click);
            // 
            // ribbonbtn_DigitalAlarm
            // 
            this.ribbonbtn_DigitalAlarm.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_DigitalAlarm.Image")));
            this.ribbonbtn_DigitalAlarm.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_DigitalAlarm.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_DigitalAlarm.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_DigitalAlarm.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonbtn_DigitalAlarm.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_DigitalAlarm.SmallImage")));
            this.ribbonbtn_DigitalAlarm.Text = "Digital Alarm";
            this.ribbonbtn_DigitalAlarm.ToolTip = "New a Digital Alarm Definition";
            this.ribbonbtn_DigitalAlarm.Click += new System.EventHandler(this.digitalAlarmDefinitionToolStripMenuItem_Click);
            // 
            // ribbonbtn_Delete
            // 
            this.ribbonbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Delete.Image")));
            this.ribbonbtn_Delete.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Delete.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Delete.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Delete.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Delete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Delete.SmallImage")));
            this.ribbonbtn_Delete.Text = "Delete Item";
            this.ribbonbtn_Delete.ToolTip = "Delete the selected item";
            this.ribbonbtn_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // ribbonPanel_Tools
            // 
            this.ribbonPanel_Tools.Items.Add(this.multiplyToolStripMenuItem);
            this.ribbonPanel_Tools.Items.Add(this.toolMonitor);
            this.ribbonPanel_Tools.Text = "Tools";
            // 
            // multiplyToolStripMenuItem
            // 
            this.multiplyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("multiplyToolStripMenuItem.Image")));
            this.multiplyToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.multiplyToolStripMenuItem.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.multiplyToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.multiplyToolStripMenuItem.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.multiplyToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("multiplyToolStripMenuItem.SmallImage")));
            this.multiplyToolStripMenuItem.Text = "Multiply";
            this.multiplyToolStripMenuItem.ToolTip = "Multiply the selected item";
            this.multiplyToolStripMenuItem.Click += new System.EventHandler(this.multiplyItemsToolStripMenuItem_Click);
            // 
            // toolMonitor
            // 
            this.toolMonitor.Image = ((System.Drawing.Image)(resources.GetObject("toolMonitor.Image")));
            this.toolMonitor.MaximumSize = new System.Drawing.Size(0, 0);
            this.toolMonitor.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolMonitor.MinimumSize = new System.Drawing.Size(0, 0);
            this.toolMonitor.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.toolMonitor.SmallImage = ((System.Drawing.Image)(resources.GetObject("toolMonitor.SmallImage")));
            this.toolMonitor.Text = "Monitor";
            this.toolMonitor.ToolTip = "Display monitor view";
            this.toolMonitor.Click += new System.EventHandler(this.toolMonitor_Click);
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.Panels.Add(this.ribbonPanel_Options);
            this.ribbonTab2.Panels.Add(this.ribbonPanel_Help);
            this.ribbonTab2.Panels.Add(this.ribbonPanel_Exit);
            this.ribbonTab2.Text = "Options";
            // 
            // ribbonPanel_Options
            // 
            this.ribbonPanel_Options.Items.Add(this.setActiveDatabaseToolStripMenuItem);
            this.ribbonPanel_Options.Items.Add(this.ribbonbtn_Setting);
            this.ribbonPanel_Options.Text = "Options";
            // 
            // setActiveDatabaseToolStripMenuItem
            // 
            this.setActiveDatabaseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setActiveDatabaseToolStripMenuItem.Image")));
            this.setActiveDatabaseToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.setActiveDatabaseToolStripMenuItem.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.setActiveDatabaseToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.setActiveDatabaseToolStripMenuItem.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.setActiveDatabaseToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("setActiveDatabaseToolStripMenuItem.SmallImage")));
            this.setActiveDatabaseToolStripMenuItem.Text = "Active";
            this.setActiveDatabaseToolStripMenuItem.ToolTip = "Set the edited database as active database";
            this.setActiveDatabaseToolStripMenuItem.Click += new System.EventHandler(this.setActiveDatabaseToolStripMenuItem_Click);
            // 
            // ribbonbtn_Setting
            // 
            this.ribbonbtn_Setting.Image = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Setting.Image")));
            this.ribbonbtn_Setting.MaximumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Setting.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Setting.MinimumSize = new System.Drawing.Size(0, 0);
            this.ribbonbtn_Setting.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonbtn_Setting.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonbtn_Setting.SmallImage")));
            this.ribbonbtn_Setting.Text = "Setting";
            this.ribbonbtn_Setting.ToolTip = "Setting option";
            this.ribbonbtn_Setting.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // ribbonPanel_Help
            // 
            this.ribbonPanel_Help.Items.Add(this.registerToolStripMenuItem);
            this.ribbonPanel_Help.Items.Add(this.aboutApplicationToolStripMenuItem);
            this.ribbonPanel_Help.Text = "Help";
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("registerToolStripMenuItem.Image")));
            this.registerToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.registerToolStripMenuItem.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.registerToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.registerToolStripMenuItem.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.registerToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("registerToolStripMenuItem.SmallImage")));
            this.registerToolStripMenuItem.Text = "License";
            this.registerToolStripMenuItem.ToolTip = "Enter the license key";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // aboutApplicationToolStripMenuItem
            // 
            this.aboutApplicationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutApplicationToolStripMenuItem.Image")));
            this.aboutApplicationToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.aboutApplicationToolStripMenuItem.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.aboutApplicationToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.aboutApplicationToolStripMenuItem.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.aboutApplicationToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("aboutApplicationToolStripMenuItem.SmallImage")));
            this.aboutApplicationToolStripMenuItem.Text = "About";
            this.aboutApplicationToolStripMenuItem.ToolTip = "About Brightline application";
            this.aboutApplicationToolStripMenuItem.Click += new System.EventHandler(this.aboutApplicationToolStripMenuItem_Click);
            // 
            // ribbonPanel_Exit
            // 
            this.ribbonPanel_Exit.Items.Add(this.exitToolStripMenuItem);
            this.ribbonPanel_Exit.Text = "Exit";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.MaximumSize = new System.Drawing.Size(0, 0);
            this.exitToolStripMenuItem.MinimumSize = new System.Drawing.Size(0, 0);
            this.exitToolStripMenuItem.SmallImage = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.SmallImage")));
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(894, 554);
            this.Controls.Add(this.splitContainerMainMonitor);
            this.Controls.Add(this.ribbon1);
            this.Controls.Add(this.statusbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brightline OPC Configurator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ctxtMenu_ListView.ResumeLayout(false);
            this.ctxtMenu_TreeView.ResumeLayout(false);
            this.ctxMenu_Monitor.ResumeLayout(false);
            this.splitContainerMainMonitor.Panel1.ResumeLayout(false);
            this.splitContainerMainMonitor.Panel2.ResumeLayout(false);
            this.splitContainerMainMonitor.ResumeLayout(false);
            this.splitContainerLR.Panel1.ResumeLayout(false);
            this.splitContainerLR.Panel2.ResumeLayout(false);
            this.splitContainerLR.ResumeLayout(false);
            this.splitContainerUD.Panel1.ResumeLayout(false);
            this.splitContainerUD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
