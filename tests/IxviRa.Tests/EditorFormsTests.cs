/*
 * Runs each editor page through the steps FormMain takes: a placeholder node is added under a tree
 * root and selected, the page is built by a factory delegate and embedded by the base class's
 * Show, then Apply or Reset is clicked and the tree node, the dataset row and the reopened
 * database file are checked. New and Edit differ only in whether the page is built for a fresh
 * placeholder or for the ID held in a saved node's Tag. All pages share m_compMDB, treeView and
 * StatusLabelInfo by ref, so each step in a test sees the rows and nodes the earlier steps made.
 * Refusals are read from boxes, which the base class's timer fills as message boxes appear. The
 * deletion tests make their rows through NewOneByString and direct DataTable inserts, then run
 * FormDeleting on a port node or on the selected items of the shared ListView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

/// <summary>
/// The editor pages as FormMain embeds them: a tree shaped as RefreshTreeView builds it, a
/// placeholder node added as NewObject does, the page made by treeViewAfterSelect and shown by
/// SetOnActiveArea, on a database copied from the new-database template.
/// </summary>
public class EditorFormsTests : EditorPageHost
{
    /// <summary>
    /// Not readonly because FormDeleting takes it by ref, and C# allows a readonly field to be
    /// passed by ref only inside a constructor.
    /// </summary>
    ListView listView = new ListView();
    readonly TreeNode deviceSpace, conversions, simulations, alarms;

    public EditorFormsTests()
    {
        deviceSpace = Root("Device Space", 2);
        deviceSpace.Tag = 1;
        conversions = Root("Data Conversions", 10);
        simulations = Root("Simulation Signals", 12);
        alarms = Root("Alarm Definitions", 34);
        // Without MultiSelect, selecting the second list item in the list-deletion test would
        // clear the first, and SelectedItems.Count would be 1 instead of 2.
        listView.MultiSelect = true;
        host.Controls.Add(listView);
        host.Show();
    }

    /// <summary>
    /// Adds an untagged top-level node with the given image; of the four roots, only the
    /// device-space root is also given a Tag.
    /// </summary>
    TreeNode Root(string text, int img)
    {
        TreeNode node = treeView.Nodes.Add(text);
        node.ImageIndex = node.SelectedImageIndex = img;
        return node;
    }

    /// <summary>NewObject's placeholder under parent, then the new-item page on it.</summary>
    T New<T>(TreeNode parent, string name, ImgList_TreeView img, Func<T> page) where T : Form
    {
        TreeNode node = parent.Nodes.Add(name);
        node.ImageIndex = node.SelectedImageIndex = (int)img;
        // The placeholder is selected before page() runs, so the page is built while it is the
        // tree's selected node.
        treeView.SelectedNode = node;
        return Show(page());
    }

    /// <summary>The edit page of a saved node, as a selection of that node makes it.</summary>
    T Edit<T>(TreeNode node, Func<int, T> page) where T : Form
    {
        treeView.SelectedNode = node;
        // The Tag is unboxed to int, so calling Edit on an untagged node or a placeholder throws
        // instead of opening a page.
        return Show(page((int)node.Tag));
    }

    static void Set(Form form, string name, string text) { C<Control>(form, name).Text = text; }

    /// <summary>Clicks a button; any message box it shows is noted and closed.</summary>
    static void Click(Form form, string button) { C<Button>(form, button).PerformClick(); }

    /// <summary>Clicks Apply and returns the text of the one message box shown.</summary>
    string Refused(Form form)
    {
        // Clearing first means only boxes raised by this click are counted; Single then fails if
        // the click showed none or more than one.
        boxes.Clear();
        // A modal message box runs its own message loop, where the base class's timer ticks,
        // records its text and closes it, so the text is already in boxes when PerformClick
        // returns.
        Click(form, "btnApply");
        return boxes.Single();
    }

    static T Row<T>(DataTable table, object id) where T : DataRow
    {
        // Builds a filter such as "ID = '7'" for id 7; DataTable.Select converts the quoted value
        // to the column's type, and Single fails on no match or a duplicate ID.
        return (T)table.Select("ID = '" + id + "'").Single();
    }

    [Fact]
    public void PortDeviceAndNestedFoldersAreAddedEditedRestoredAndKept()
    {
        FormPorts port = New(deviceSpace, "NewPort", ImgList_TreeView.NewPort, () => new FormPorts(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(port, "txtName", "Line A");
        Click(port, "btnApply");
        TreeNode portNode = deviceSpace.Nodes[0];
        Assert.Equal(new object[] { "Line A", 1 }, new object[] { portNode.Text, portNode.ImageIndex });

        FormDevices device = New(portNode, "NewDevice", ImgList_TreeView.NewDevice, () => new FormDevices(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(device, "txtStationNo", "7");
        Click(device, "btnApply");
        TreeNode deviceNode = portNode.Nodes[0];
        DataSetOPC.DevicesRow deviceRow = Row<DataSetOPC.DevicesRow>(m_compMDB.dataSet.Devices, deviceNode.Tag);
        // A device saved with no name typed takes the placeholder name plus a number, and the
        // station number typed into txtStationNo is stored in the Address column.
        Assert.Equal(new object[] { "NewDevice0", 3, (int)portNode.Tag, 7 }, new object[] { deviceRow.Name, deviceNode.ImageIndex, deviceRow.ParentID, deviceRow.Address });

        FormFolders folder = New(deviceNode, "NewFolder", ImgList_TreeView.NewFolder, () => new FormFolders(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Click(folder, "btnApply");
        TreeNode folderNode = deviceNode.Nodes[0];
        FormFolders inner = New(folderNode, "NewFolder", ImgList_TreeView.NewFolder, () => new FormFolders(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Click(inner, "btnApply");
        DataSetOPC.FoldersRow outerRow = Row<DataSetOPC.FoldersRow>(m_compMDB.dataSet.Folders, folderNode.Tag);
        DataSetOPC.FoldersRow innerRow = Row<DataSetOPC.FoldersRow>(m_compMDB.dataSet.Folders, folderNode.Nodes[0].Tag);
        // A folder directly under a device has no RecursiveParentID.
        Assert.True(outerRow.IsRecursiveParentIDNull());
        // A nested folder still points its ParentID at the device and points RecursiveParentID at
        // the folder that holds it.
        Assert.Equal(new object[] { deviceRow.ID, deviceRow.ID, outerRow.ID }, new object[] { outerRow.ParentID, innerRow.ParentID, innerRow.RecursiveParentID });

        FormDevices edit = Edit(deviceNode, id => new FormDevices(ref m_compMDB, ref treeView, ref StatusLabelInfo, id));
        Set(edit, "txtStationNo", "9");
        Click(edit, "btnReset");
        // Reset brings back the saved 7 and drops the unsaved 9.
        Assert.Equal("7", C<Control>(edit, "txtStationNo").Text);
        Set(edit, "txtName", "Plc 2");
        Set(edit, "txtReadTimeout", "2500");
        Click(edit, "btnApply");
        // deviceRow is the same row object the page edited, so the rename and timeout show on it
        // without a fresh lookup.
        Assert.Equal(new object[] { "Plc 2", "Plc 2", 2500 }, new object[] { deviceNode.Text, deviceRow.Name, deviceRow.ReadTimeout });
        Assert.Empty(boxes);

        // Reopening from the file shows that each change was written to disk, not just kept in the
        // dataset.
        CompMDB reopened = CompMDBTests.Open(path);
        Assert.Equal("Line A", reopened.dataSet.Ports.FindByID((int)portNode.Tag).Name);
        Assert.Equal(2500, reopened.dataSet.Devices.FindByID(deviceRow.ID).ReadTimeout);
        Assert.Equal(outerRow.ID, reopened.dataSet.Folders.FindByID(innerRow.ID).RecursiveParentID);
    }

    [Fact]
    public void ConversionSignalAndAlarmsAreAddedEditedAndRestored()
    {
        AddEditRestore(conversions, "NewConversion", ImgList_TreeView.NewConversion, 11, m_compMDB.dataSet.Conversions,
            () => new FormConversions(ref m_compMDB, ref treeView, ref StatusLabelInfo),
            id => new FormConversions(ref m_compMDB, ref treeView, ref StatusLabelInfo, id));
        AddEditRestore(simulations, "NewSignal", ImgList_TreeView.NewSimulationSignal, 13, m_compMDB.dataSet.SimulationSignals,
            () => new FormSimulations(ref m_compMDB, ref treeView, ref StatusLabelInfo),
            id => new FormSimulations(ref m_compMDB, ref treeView, ref StatusLabelInfo, id));
        // The edit page is kept so the limit-alarm fields can be changed again after the rename.
        FormAlarmLimit limit = AddEditRestore(alarms, "NewLimitAlarmDefinition", ImgList_TreeView.NewAlarmLimit, 35, m_compMDB.dataSet.LimitAlarmDefinitions,
            () => new FormAlarmLimit(ref m_compMDB, ref treeView, ref StatusLabelInfo),
            id => new FormAlarmLimit(ref m_compMDB, ref treeView, ref StatusLabelInfo, id));
        C<NumericUpDown>(limit, "numUD_UpdateRate").Value = 2500;
        Set(limit, "txtLoValue", "-4.5");
        Click(limit, "btnApply");
        // treeView.SelectedNode is still the limit-alarm node that Edit selected inside
        // AddEditRestore.
        DataSetOPC.LimitAlarmDefinitionsRow limitRow = Row<DataSetOPC.LimitAlarmDefinitionsRow>(m_compMDB.dataSet.LimitAlarmDefinitions, treeView.SelectedNode.Tag);
        // The 2500 in the update-rate control is stored as 2.5, so the row holds the control value
        // divided by 1000; HiValue keeps the page's default of 80.
        Assert.Equal(new object[] { 2.5, -4.5, 80.0 }, new object[] { limitRow.UpdateRate, limitRow.LoValue, limitRow.HiValue });

        // Both counters are read before the digital alarm is added, so only the change from here
        // is compared.
        int conversionsSeq = m_compMDB.GetSequenceNum("$Conversions");
        int digitalSeq = m_compMDB.GetSequenceNum("$DigitalAlarmDefinitions");
        AddEditRestore(alarms, "NewDigitalAlarmDefinition", ImgList_TreeView.NewAlarmDigital, 36, m_compMDB.dataSet.DigitalAlarmDefinitions,
            () => new FormAlarmDigital(ref m_compMDB, ref treeView, ref StatusLabelInfo),
            id => new FormAlarmDigital(ref m_compMDB, ref treeView, ref StatusLabelInfo, id));
        // The new row takes one number and the edit bumps its own counter, not the conversions'.
        Assert.Equal(new[] { conversionsSeq, digitalSeq + 2 }, new[] { m_compMDB.GetSequenceNum("$Conversions"), m_compMDB.GetSequenceNum("$DigitalAlarmDefinitions") });
        Assert.Empty(boxes);
    }

    /// <summary>
    /// Adds an item with the page's defaults, then on its edit page changes the name and restores
    /// it, then renames it with Apply. Returns the edit page.
    /// </summary>
    T AddEditRestore<T>(TreeNode root, string placeholder, ImgList_TreeView img, int savedImg, DataTable table, Func<T> newPage, Func<int, T> editPage) where T : Form
    {
        int rows = table.Rows.Count;
        // The new-item page is applied with its defaults untouched.
        Click(New(root, placeholder, img, newPage), "btnApply");
        // The saved item is taken as the root's last child, which holds because each add appends
        // to the end.
        TreeNode node = root.Nodes[root.Nodes.Count - 1];
        Assert.Equal(rows + 1, table.Rows.Count);
        Assert.Equal(savedImg, node.ImageIndex);
        Assert.Equal(node.Text, Row<DataRow>(table, node.Tag)["Name"]);

        T edit = Edit(node, editPage);
        string name = node.Text;
        Set(edit, "txtName", "Changed");
        // Reset must bring back the saved name and discard "Changed".
        Click(edit, "btnReset");
        Assert.Equal(name, C<Control>(edit, "txtName").Text);
        // savedImg is used only to give each kind of item a distinct new name.
        Set(edit, "txtName", "Edited " + savedImg);
        Click(edit, "btnApply");
        Assert.Equal("Edited " + savedImg, node.Text);
        Assert.Equal(node.Text, Row<DataRow>(table, node.Tag)["Name"]);
        return edit;
    }

    [Fact]
    public void ANewItemWhoseSaveFailedIsSavedByTheNextApply()
    {
        FormConversions conversion = New(conversions, "NewConversion", ImgList_TreeView.NewConversion, () => new FormConversions(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        // A directory at the database path makes the write fail, while the page and its dataset
        // stay open.
        File.Delete(path);
        Directory.CreateDirectory(path);    // the file cannot be written
        Assert.Equal("Failed to add new conversion.", Refused(conversion));
        Directory.Delete(path);
        // Refused does not clear boxes after reading them, so this clear is what lets the next
        // Assert.Empty see only the second Apply.
        boxes.Clear();
        Click(conversion, "btnApply");
        Assert.Empty(boxes);
        // Exactly one row, in memory and in the file, shows that the failed Apply left no extra
        // row for the retry to duplicate.
        Assert.Single(m_compMDB.dataSet.Conversions.Rows);
        Assert.Single(CompMDBTests.Open(path).dataSet.Conversions.Rows);
    }

    [Fact]
    public void ChecksRefuseBadNamesAndNumbers()
    {
        Func<FormPorts> newPort = () => new FormPorts(ref m_compMDB, ref treeView, ref StatusLabelInfo);
        FormPorts port = New(deviceSpace, "NewPort", ImgList_TreeView.NewPort, newPort);
        Set(port, "txtName", "");
        Assert.EndsWith("Value in field 'Name' is require.", Refused(port));
        // A leading digit is refused just like the hyphen in the device name below.
        Set(port, "txtName", "1Port");
        Assert.EndsWith("Port name contain invalid character(s).", Refused(port));
        Set(port, "txtName", "P1");
        // The same page is reused after its refusals, so a refused Apply leaves it ready to save.
        Click(port, "btnApply");
        TreeNode portNode = deviceSpace.Nodes[0];

        FormDevices device = New(portNode, "NewDevice", ImgList_TreeView.NewDevice, () => new FormDevices(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(device, "txtName", "Plc-1");
        Assert.EndsWith("Device name contain invalid character(s).", Refused(device));
        Set(device, "txtName", "Plc");
        Set(device, "txtStationNo", "256");
        // 256 is just above the accepted range of 1 to 255.
        Assert.Equal("Please enter an integer between 1 and 255.", Refused(device));
        Set(device, "txtStationNo", "1");
        Set(device, "txtSuspendPeriod", "");
        Assert.Equal("Please enter an integer.", Refused(device));
        Set(device, "txtSuspendPeriod", "70000");
        // 70000 is above the 65535 upper bound.
        Assert.Equal("Please enter an integer between 0 and 65535.", Refused(device));
        Set(device, "txtSuspendPeriod", "100");
        Click(device, "btnApply");
        TreeNode deviceNode = portNode.Nodes[0];
        // A second device under the same port with the same name is refused, while the first one,
        // already saved, is untouched.
        FormDevices twin = New(portNode, "NewDevice", ImgList_TreeView.NewDevice, () => new FormDevices(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(twin, "txtName", "Plc");
        Assert.Contains("already exists", Refused(twin));

        Func<FormFolders> newFolder = () => new FormFolders(ref m_compMDB, ref treeView, ref StatusLabelInfo);
        Click(New(deviceNode, "NewFolder", ImgList_TreeView.NewFolder, newFolder), "btnApply");
        FormFolders folder = New(deviceNode, "NewFolder", ImgList_TreeView.NewFolder, newFolder);
        // The second folder copies the saved folder's name under the same device to hit the
        // duplicate check.
        Set(folder, "txtName", deviceNode.Nodes[0].Text);
        Assert.Contains("already exists", Refused(folder));

        FormConversions conversion = New(conversions, "NewConversion", ImgList_TreeView.NewConversion, () => new FormConversions(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        // Equal low and high values are refused, since the check is Low EU >= High EU.
        Set(conversion, "txtLowEU", C<Control>(conversion, "txtHighEU").Text);
        Assert.Equal("Low EU >= High EU", Refused(conversion));

        FormSimulations signal = New(simulations, "NewSignal", ImgList_TreeView.NewSimulationSignal, () => new FormSimulations(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(signal, "txtStep", "");
        Assert.Equal("Please enter an integer.", Refused(signal));

        FormAlarmLimit limit = New(alarms, "NewLimitAlarmDefinition", ImgList_TreeView.NewAlarmLimit, () => new FormAlarmLimit(ref m_compMDB, ref treeView, ref StatusLabelInfo));
        Set(limit, "txtHiHiValue", "");
        Assert.Equal("Please enter a double value.", Refused(limit));

        // Only the port, device and folder that passed their checks were saved; every refused page
        // added nothing.
        Assert.Equal(new[] { 1, 1, 1, 0, 0, 0 }, new[] { m_compMDB.dataSet.Ports.Rows.Count, m_compMDB.dataSet.Devices.Rows.Count,
            m_compMDB.dataSet.Folders.Rows.Count, m_compMDB.dataSet.Conversions.Rows.Count,
            m_compMDB.dataSet.SimulationSignals.Rows.Count, m_compMDB.dataSet.LimitAlarmDefinitions.Rows.Count });
    }

    /// <summary>
    /// A folder path as the CSV import passes it: its port and device are made by
    /// FormPorts/FormDevices.NewOneByString from their DefaultNewString lines.
    /// </summary>
    int Folder(string location, string name)
    {
        // The verbatim location is joined to the name, for example "...\\D1\\F1,F2,No", and a
        // returned id of -1 marks failure.
        int id = FormFolders.NewOneByString(false, -1, location + "," + name + ",No", ref m_compMDB);
        Assert.True(id > -1);
        return id;
    }

    /// <summary>A data item row under a device (root item) or a folder.</summary>
    int DataItem(bool root, int parentID)
    {
        DataTable table = root ? (DataTable)m_compMDB.dataSet.DataItemsRoot : m_compMDB.dataSet.DataItems;
        string seq = root ? "DataItemsRoot" : "DataItems";
        DataRow row = table.NewRow();
        // The ID is read before AddSequenceNum advances the counter, so the row takes the current
        // number; ID 5 gives the name "Tag5".
        row["ID"] = m_compMDB.GetSequenceNum(seq);
        row["ParentID"] = parentID;
        row["Name"] = "Tag" + row["ID"];
        m_compMDB.AddSequenceNum(seq);
        table.Rows.Add(row);
        // The row is written to the file at once, so a later reopen sees it.
        Assert.True(root ? m_compMDB.UpdateData_DataItemsRoot() : m_compMDB.UpdateData_DataItems());
        return (int)row["ID"];
    }

    [Fact]
    public void DeletingAPortRemovesItsDevicesFoldersAndItems()
    {
        // The first path makes P1, D1 and F1, then F2 inside F1; the second makes a separate port
        // P2 with its own D1 and F1.
        int inner = Folder(@"\\Fatek Space\\P1\\D1\\F1", "F2");
        int kept = Folder(@"\\Fatek Space\\P2\\D1", "F1");
        DataSetOPC.FoldersRow innerRow = m_compMDB.dataSet.Folders.FindByID(inner);
        // As the folder test shows, the inner folder's ParentID is its device and
        // RecursiveParentID is the enclosing F1.
        int device = innerRow.ParentID, outer = innerRow.RecursiveParentID;
        int port = m_compMDB.dataSet.Devices.FindByID(device).ParentID;
        Assert.Equal("P1", m_compMDB.dataSet.Ports.FindByID(port).Name);
        // One item sits in the nested folder, one directly under the device and one under the
        // other port's folder, to show that deletion stays within P1's subtree.
        int item = DataItem(false, inner), rootItem = DataItem(true, device), keptItem = DataItem(false, kept);

        // DeleteOne_TreeView on the port node
        TreeNode portNode = deviceSpace.Nodes.Add("P1");
        portNode.Tag = port;
        // Image 1 is the index a saved port node gets, and the parent's image passed below is the
        // device-space root's.
        portNode.ImageIndex = 1;
        treeView.SelectedNode = portNode;
        FormDeleting deleting = new FormDeleting(ref m_compMDB, ref treeView, ref StatusLabelInfo, ref listView);
        // DeleteOneSucceed runs only if DeleteOne returned true, because of the short-circuit &&.
        Assert.True(deleting.DeleteOne(portNode.ImageIndex, port, portNode.Parent.ImageIndex) && deleting.DeleteOneSucceed(portNode.ImageIndex, portNode.Parent.ImageIndex));

        CompMDB reopened = CompMDBTests.Open(path);
        // The same checks run on the in-memory dataset and on a fresh read of the file.
        foreach (DataSetOPC ds in new[] { m_compMDB.dataSet, reopened.dataSet })
        {
            Assert.Null(ds.Ports.FindByID(port));
            Assert.Null(ds.Devices.FindByID(device));
            Assert.Null(ds.Folders.FindByID(inner));
            Assert.Null(ds.Folders.FindByID(outer));
            Assert.Null(ds.DataItems.FindByID(item));
            Assert.Null(ds.DataItemsRoot.FindByID(rootItem));
            // The other port's folder and item survive, so deletion followed P1's IDs only.
            Assert.NotNull(ds.Folders.FindByID(kept));
            Assert.NotNull(ds.DataItems.FindByID(keptItem));
        }
    }

    [Fact]
    public void DeletingAFolderAndAnItemFromTheListSavesBoth()
    {
        int folder = Folder(@"\\Fatek Space\\P1\\D1", "F1");
        int device = m_compMDB.dataSet.Folders.FindByID(folder).ParentID;
        int rootItem = DataItem(true, device);

        // the device's list as treeViewAfterSelect fills it: folders first, then root items
        TreeNode deviceNode = deviceSpace.Nodes.Add("P1").Nodes.Add("D1");
        deviceNode.Tag = device;
        deviceNode.ImageIndex = 3;
        TreeNode folderNode = deviceNode.Nodes.Add("F1");
        folderNode.Tag = folder;
        folderNode.ImageIndex = 4;
        TreeNode itemNode = deviceNode.Nodes.Add("Tag");
        itemNode.Tag = rootItem;
        itemNode.ImageIndex = 6;
        treeView.SelectedNode = deviceNode;
        foreach (TreeNode node in deviceNode.Nodes)
            listView.Items.Add(new ListViewItem(node.Text, node.ImageIndex) { Tag = node.Tag }).Selected = true;
        Assert.Equal(2, listView.SelectedItems.Count);

        // DeleteOne_ListView after the confirmation; the first time Cancel is pressed at once
        bool cancel = true;
        // FormDeleting is opened modally from a button click on another form, and the Click helper
        // needs a form that holds a button with that name.
        Form caller = new Form();
        Button delete = new Button { Name = "btnDelete" };
        delete.Click += delegate
        {
            FormDeleting deleting = new FormDeleting(ref m_compMDB, ref treeView, ref StatusLabelInfo, ref listView);
            if (cancel)
                deleting.Shown += delegate { Click(deleting, "btnCancel"); };
            deleting.ShowDialog();
        };
        caller.Controls.Add(delete);
        caller.Show();
        Click(caller, "btnDelete");
        // A cancelled run still reports a count, here zero, and leaves both tree nodes in place.
        Assert.Equal("0 items have successfully deleted!", boxes.Single());
        Assert.Equal(2, deviceNode.Nodes.Count);
        boxes.Clear();
        cancel = false;
        // With cancel off, the dialog runs the deletion itself, and ShowDialog returns once it
        // finishes.
        Click(caller, "btnDelete");
        // Disposing caller also disposes the button whose Click handler holds this test's state.
        caller.Dispose();

        Assert.Equal("2 items have successfully deleted!", boxes.Single());
        Assert.Empty(deviceNode.Nodes);
        CompMDB reopened = CompMDBTests.Open(path);
        Assert.Null(reopened.dataSet.Folders.FindByID(folder));
        // Both selected rows are gone from the reopened file, so one run saved the folder table
        // and the root-item table.
        Assert.Null(reopened.dataSet.DataItemsRoot.FindByID(rootItem));
    }
}
