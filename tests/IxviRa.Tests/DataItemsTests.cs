using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

/// <summary>
/// Data items as FormMain drives them: a tree shaped as RefreshTreeView builds it, the new-item
/// page on NewObject's placeholder node, the edit page and SetCurrencyManagerPos on a selection,
/// and MultiplyProcess; on a database copied from the new-database template.
/// </summary>
public class DataItemsTests : EditorPageHost
{
    readonly TreeNode device, folder;

    public DataItemsTests()
    {
        // Port, device and two nested folders, made by the CSV import of an item two folders deep.
        Assert.True(FormDataItems.NewOneByString(false,
            @"\\Fatek Space\\Port0\\Dev0\\F0\\F1,Imp0,No,,4xxxx Holding registers,100,INT,No,,,No,,,", ref m_compMDB));
        DataSetOPC ds = m_compMDB.dataSet;
        TreeNode root = Node(treeView.Nodes, "Device Space", 1, 2);
        TreeNode port = Node(root.Nodes, ds.Ports[0].Name, ds.Ports[0].ID, 1);
        device = Node(port.Nodes, ds.Devices[0].Name, ds.Devices[0].ID, 3);
        folder = Node(Node(device.Nodes, ds.Folders[0].Name, ds.Folders[0].ID, 4).Nodes, ds.Folders[1].Name, ds.Folders[1].ID, 4);
        Node(folder.Nodes, ds.DataItems[0].Name, ds.DataItems[0].ID, 6);
        host.Show();
    }

    static TreeNode Node(TreeNodeCollection nodes, string text, int id, int img)
    {
        TreeNode node = nodes.Add(text);
        node.Tag = id;
        node.ImageIndex = node.SelectedImageIndex = img;
        return node;
    }

    /// <summary>NewObject's placeholder node under parent, then the new-item page on it.</summary>
    FormDataItems New(TreeNode parent)
    {
        TreeNode node = parent.Nodes.Add("NewDataItem");
        node.ImageIndex = node.SelectedImageIndex = (int)ImgList_TreeView.NewDataItem;
        treeView.SelectedNode = node;
        return Show(new FormDataItems(ref m_compMDB, ref treeView, ref StatusLabelInfo));
    }

    /// <summary>Type, register and address as a user picks them, in that order.</summary>
    static void Register(Form form, int type, int register, int address)
    {
        C<ComboBox>(form, "cbxFatekType").SelectedIndex = type;
        C<ComboBox>(form, "cbxFatekRegister").SelectedIndex = register;
        C<NumericUpDown>(form, "numRegisterAddress").Value = address;
    }

    static int[] Shown(Form form)
    {
        return new[] { C<ComboBox>(form, "cbxFatekType").SelectedIndex, C<ComboBox>(form, "cbxFatekRegister").SelectedIndex,
                       (int)C<NumericUpDown>(form, "numRegisterAddress").Value };
    }

    /// <summary>A new item under parent, named, with its register, saved with Apply.</summary>
    TreeNode Add(TreeNode parent, string name, int type, int register, int address)
    {
        FormDataItems form = New(parent);
        C<TextBox>(form, "txtName").Text = name;
        Register(form, type, register, address);
        C<Button>(form, "btnApply").PerformClick();
        return parent.LastNode;
    }

    [Fact]
    public void ItemsUnderADeviceAndAFolderAreSavedAndShownAgainFromTheFile()
    {
        // The import made each missing folder under its own name.
        Assert.Equal(new[] { "F0", "F1" }, m_compMDB.dataSet.Folders.Rows.Cast<DataSetOPC.FoldersRow>().Select(f => f.Name));

        TreeNode flow = Add(device, "Flow", 1, 9, 100);
        TreeNode level = Add(folder, "Level", 2, 1, 21);
        // A third one saved as the page first shows it, with no register picked.
        C<Button>(New(device), "btnApply").PerformClick();
        Assert.Equal(new object[] { 6, 6, 6 }, new object[] { flow.ImageIndex, level.ImageIndex, device.LastNode.ImageIndex });
        Assert.Equal("Flow", m_compMDB.dataSet.DataItemsRoot.Rows.Cast<DataSetOPC.DataItemsRootRow>().Single(r => r.ID == (int)flow.Tag && r.ParentID == (int)device.Tag).Name);
        Assert.Equal("Level", m_compMDB.dataSet.DataItems.Rows.Cast<DataSetOPC.DataItemsRow>().Single(r => r.ID == (int)level.Tag && r.ParentID == (int)folder.Tag).Name);

        // Shown again from the reopened file: the edit page of one, then the same page moved to the other.
        m_compMDB = CompMDBTests.Open(path);
        treeView.SelectedNode = flow;
        FormDataItems form = Show(new FormDataItems(ref m_compMDB, ref treeView, ref StatusLabelInfo, (int)flow.Tag));
        Assert.Equal(new[] { 1, 9, 100 }, Shown(form));
        Assert.Equal("Flow", C<TextBox>(form, "txtName").Text);
        treeView.SelectedNode = level;
        form.SetCurrencyManagerPos((int)level.Tag);
        Assert.Equal(new[] { 2, 1, 21 }, Shown(form));
        Assert.Equal("Level", C<TextBox>(form, "txtName").Text);
        Assert.False(C<Button>(form, "btnApply").Enabled);
        Assert.Empty(boxes);
    }

    [Fact]
    public void BadAndDuplicateNamesAreRefused()
    {
        Add(device, "Flow", 0, 9, 1);
        FormDataItems form = New(device);
        Register(form, 0, 9, 2);
        foreach (string name in new[] { "", "1st", "Flow-2", "Flow" })
        {
            C<TextBox>(form, "txtName").Text = name;
            C<Button>(form, "btnApply").PerformClick();
        }
        Assert.Equal(4, boxes.Count);
        Assert.EndsWith("Value in field 'Name' is require.", boxes[0]);
        Assert.EndsWith("DataItems name contain invalid character(s).", boxes[1]);
        Assert.EndsWith("DataItems name contain invalid character(s).", boxes[2]);
        Assert.Contains(@"Dev0\Flow'. DataItem with the name you specified already exists.", boxes[3]);
        Assert.Single(m_compMDB.dataSet.DataItemsRoot.Rows);
        Assert.Equal((int)ImgList_TreeView.NewDataItem, device.LastNode.ImageIndex);
    }

    [Fact]
    public void BitRegistersReadAsWordsTakeAddressesInStepsOfEight()
    {
        FormDataItems form = New(device);
        NumericUpDown address = C<NumericUpDown>(form, "numRegisterAddress");
        Register(form, 0, 2, 13);   // word on M
        Assert.Equal(new object[] { 8m, 8m, true }, new object[] { address.Value, address.Increment, form.m_bIsRalmerioLimit8Bits });
        Register(form, 0, 9, 13);   // word on D
        Assert.Equal(new object[] { 13m, 1m, false }, new object[] { address.Value, address.Increment, form.m_bIsRalmerioLimit8Bits });
        Register(form, 2, 2, 13);   // bit on M
        Assert.Equal(new object[] { 13m, 1m, false }, new object[] { address.Value, address.Increment, form.m_bIsRalmerioLimit8Bits });
    }

    [Fact]
    public void MultiplyingAnItemMakesSteppedCopiesKeptInTheFile()
    {
        TreeNode coil = Add(device, "Coil", 0, 2, 16);
        FormDataItems form = (FormDataItems)panel.Controls[0];
        // As MultiplyProcess: the 8-bit limit comes from the open page.
        DataMultiply dataMultiply = new DataMultiply();
        treeView.SelectedNode = coil;
        FormMultiplyItems settings = new FormMultiplyItems(ref m_compMDB, ref treeView, ref StatusLabelInfo, ref dataMultiply, false, form.m_bIsRalmerioLimit8Bits);
        settings.Shown += delegate
        {
            C<NumericUpDown>(settings, "numUD_FirstNum").Value = 5;
            C<NumericUpDown>(settings, "numUD_NumPlace").Value = 2;
            C<NumericUpDown>(settings, "numUD_NumItems").Value = 3;
            C<NumericUpDown>(settings, "numUD_FirstAddr").Value = 100;
            C<NumericUpDown>(settings, "numUD_AddrIncrement").Value = 16;
            C<Button>(settings, "btnOK").PerformClick();
        };
        Assert.Equal(DialogResult.OK, settings.ShowDialog());
        Assert.Equal(new[] { 96, 16 }, new[] { dataMultiply.FirstAddr, dataMultiply.AddrIncrement });
        new FormMultipling(ref m_compMDB, ref treeView, ref StatusLabelInfo, ref dataMultiply).ShowDialog();
        Assert.Equal(new[] { "3 items have successfully inserted!" }, boxes);
        Assert.Equal(new[] { "Coil", "Coil05", "Coil06", "Coil07" }, device.Nodes.Cast<TreeNode>().Skip(1).Select(n => n.Text));

        CompMDB reopened = CompMDBTests.Open(path);
        Assert.Equal(new[] { "Coil05:96", "Coil06:112", "Coil07:128" },
            reopened.dataSet.DataItemsRoot.Rows.Cast<DataSetOPC.DataItemsRootRow>().Where(r => r.ParentID == (int)device.Tag && r.Name != "Coil").Select(r => r.Name + ":" + r.StartingAddress));
    }
}
