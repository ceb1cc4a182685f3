/*
 * Runs FormMain's own menu and ribbon handlers and checks both the window and the database file
 * they leave behind. Each test gets a fresh MainWindowHarness, and the harness's timer answers
 * every modal window. So a test sets FileName, Answer or Dialog before the click whose handler
 * opens that window. Filled builds a second database through the CSV import, and Open loads it
 * through the file dialog. Assertions read private fields, the tree, the list and the message
 * texts in Boxes, and reopen the file with CompMDBTests.Open to see what was saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Ralmerio.WinCtlLib;
using Xunit;

/// <summary>
/// The jobs of the main window, each run through FormMain's own handlers as its ribbon buttons
/// and menus call them, on a window started as Program starts it (MainWindowHarness).
/// </summary>
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own window, temp folder and
    /// active-database entry; Dispose below puts them back.
    /// </summary>
    readonly MainWindowHarness h = new MainWindowHarness();

    public void Dispose() { h.Dispose(); }

    /// <summary>A database with Port0\Dev0\F0\F1 holding the data items Imp0 and Imp1, made by the CSV import.</summary>
    string Filled()
    {
        string path = h.NewDatabase("Filled.mdb");
        // The copy is filled directly, not through the window, so the window keeps showing DbPath
        // until a test opens this file.
        CompMDB db = CompMDBTests.Open(path);
        // Two passes give Imp0 at register 100 and Imp1 at 101; any line the import rejects fails
        // the test here.
        for (int i = 0; i < 2; i++)
            Assert.True(FormDataItems.NewOneByString(false,
                @"\\Fatek Space\\Port0\\Dev0\\F0\\F1,Imp" + i + ",No,,4xxxx Holding registers," + (100 + i) + ",INT,No,,,No,,,", ref db));
        return path;
    }

    void Open(string path)
    {
        // FileName must be set before the click: the harness types it into the file dialog that
        // toolOpen shows and presses Open.
        h.FileName = path;
        h.Click("toolOpen");
    }

    CompMDB Db { get { return h.Field<CompMDB>("m_compMDB"); } }

    static string[] Texts(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }

    /// <summary>The editor page shown under the list, after its Apply.</summary>
    void Apply()
    {
        // The editor is a Form hosted as the only checked control of the lower panel; Find
        // searches nested controls, and Single throws unless exactly one btnApply exists.
        Form page = (Form)h.Field<SplitContainer>("splitContainerUD").Panel2.Controls[0];
        ((Button)page.Controls.Find("btnApply", true).Single()).PerformClick();
    }

    [Fact]
    public void StartShowsTheTrialWindowOnTheActiveDatabaseAfterTheLicenceWarning()
    {
        Assert.Empty(Application.OpenForms.OfType<SplashScreenForm>());
        // The trial prefix, then UtName, then the path in brackets: the window opened the database
        // set active by the harness.
        Assert.Equal("[ -- Trial -- ] " + UtInfo.UtName + " - [" + h.DbPath + "]", h.Main.Text);
        Assert.True(h.Main.Enabled);
        Assert.Equal(new[] { "User", "Options" }, h.Field<Ribbon>("ribbon1").Tabs.Select(t => t.Text));
        // The Load order: the licence dialog, cancelled, then the warning box about the missing
        // key.
        Assert.Equal(new[] { "DlgRSARegister", "MessageBoxForm" }, h.Modals);
        Assert.Equal(new[] { "Device Space", "Data Conversions", "Simulation Signals", "Alarm Definitions" }, Texts(h.Tree.Nodes));
        Assert.StartsWith("The License Key was not found!", h.Boxes.Single());
    }

    [Fact]
    public void NewCopiesTheTemplateAndOpensIt()
    {
        // New takes the template from the running program's folder: here the test host's.
        string template = Path.Combine(Application.StartupPath, UtInfo.rk_NewDbValueName);
        // placed records whether this test created the template, so the finally block deletes only
        // a file it put there.
        bool placed = !File.Exists(template);
        if (placed)
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UtInfo.rk_NewDbValueName), template);
        try
        {
            h.FileName = Path.Combine(h.Dir, "New.mdb");
            h.Click("toolNew");
        }
        finally
        {
            if (placed)
                File.Delete(template);
        }
        // DbPath is itself a template copy, so equal contents show that New copied the template.
        Assert.Equal(File.ReadAllText(h.DbPath), File.ReadAllText(h.FileName));
        Assert.Equal(h.FileName, Db.PathDatabase);
        Assert.EndsWith("[" + h.FileName + "]", h.Main.Text);
        Assert.Equal(4, h.Tree.Nodes.Count);
    }

    [Fact]
    public void OpenShowsTheFileInTheTree()
    {
        Open(Filled());
        // Select matches each text by Single, so a missing or duplicated level fails the test.
        Assert.Equal(new[] { "Imp0", "Imp1" }, Texts(h.Select("Device Space", "Port0", "Dev0", "F0", "F1").Nodes));
        Assert.Equal(4, h.Tree.Nodes.Count);
    }

    [Fact]
    public void SaveAsCopiesTheFileAndGoesOnInTheCopy()
    {
        string filled = Filled();
        Open(filled);
        h.FileName = Path.Combine(h.Dir, "Copy.mdb");
        h.Click("toolSaveAs");
        Assert.Equal(File.ReadAllText(filled), File.ReadAllText(h.FileName));
        Assert.Equal(h.FileName, Db.PathDatabase);
        // The edited-database field follows the copy too, not just the opened path.
        Assert.Equal(h.FileName, h.Field<string>("m_strOPC_ActiveDbEdit"));
        Assert.Equal(new[] { "Port0" }, Texts(h.Tree.Nodes[0].Nodes));
    }

    [Fact]
    public void ActiveDatabaseIsSetOnRequestAndAskedAgainOnExit()
    {
        string filled = Filled();
        Open(filled);
        // No at the menu's question leaves the registry at DbPath; Yes at the same question on
        // exit makes the opened file active, so the question is counted twice.
        h.Answer = DialogResult.No;
        h.Click("setActiveDatabaseToolStripMenuItem");
        Assert.Equal(h.DbPath, MainWindowHarness.ActiveDatabase);
        h.Answer = DialogResult.Yes;
        h.Click("exitToolStripMenuItem");
        Assert.True(h.Main.IsDisposed);
        Assert.Equal(filled, MainWindowHarness.ActiveDatabase);
        Assert.Equal(2, h.Boxes.Count(b => b.EndsWith("Do you want to set the current edited database as active database?")));
    }

    [Fact]
    public void EachKindIsAddedFromTheRibbonOrTheTreeMenuAndKept()
    {
        // Each ribbon add opens an editor page and Apply saves it; the assertions below show each
        // new item lands under the one made before it: port, device, folder, nested folder, data
        // item.
        h.Select("Device Space");
        h.Click("ribbonbtn_Port");
        Apply();
        h.Click("ribbonbtn_Device");
        Apply();
        h.Click("ribbonbtn_Folder");
        Apply();
        h.Click("ribbonbtn_Folder");
        Apply();
        h.Click("ribbonbtn_DataItem");
        Apply();
        // A second data item added from the tree menu directly under the device, counted in
        // DataItemsRoot rather than DataItems.
        h.Select("Device Space", "NewPort0", "NewDevice0");
        h.Click("dataItemToolStripMenuItem");
        Apply();
        h.Select("Data Conversions");
        h.Click("ribbonbtn_Conversion");
        Apply();
        h.Select("Simulation Signals");
        h.Click("ribbonbtn_Simulation");
        Apply();
        h.Select("Alarm Definitions");
        h.Click("ribbonbtn_LimitAlarm");
        Apply();
        h.Select("Alarm Definitions");
        h.Click("ribbonbtn_DigitalAlarm");
        Apply();

        // The one box is the start-up licence warning; no add raised a message.
        Assert.Single(h.Boxes);
        DataSetOPC ds = CompMDBTests.Open(h.DbPath).dataSet;
        // Expected counts in order: one port, one device, two folders, one item in a folder, one
        // under the device, then one of each conversion, signal and alarm kind.
        Assert.Equal(new[] { 1, 1, 2, 1, 1, 1, 1, 1, 1 }, new[] { ds.Ports.Count, ds.Devices.Count, ds.Folders.Count, ds.DataItems.Count, ds.DataItemsRoot.Count,
            ds.Conversions.Count, ds.SimulationSignals.Count, ds.LimitAlarmDefinitions.Count, ds.DigitalAlarmDefinitions.Count });
        Assert.Equal(ds.Folders[0].ID, ds.Folders[1].RecursiveParentID);
        Assert.Equal(ds.Folders[1].ID, ds.DataItems[0].ParentID);
    }

    [Fact]
    public void SelectingANodeFillsTheListAndAdjustColumnsFitsThem()
    {
        Open(Filled());
        h.Select("Device Space");
        Assert.Equal(new[] { "Port0" }, h.List.Items.Cast<ListViewItem>().Select(i => i.Text));
        h.Select("Device Space", "Port0", "Dev0", "F0", "F1");
        Assert.Equal(new[] { "Imp0", "Imp1" }, h.List.Items.Cast<ListViewItem>().Select(i => i.Text));
        // A width of 3 makes the check meaningful: adjusting must widen the column.
        h.List.Columns[0].Width = 3;
        h.Click("adjustListviewToolStripMenuItem");
        Assert.True(h.List.Columns[0].Width > 3);
        // Select All sends End and Shift+Home to the active window, which Mono has only under a
        // window manager: seen working by use, not testable under a bare Xvfb.
    }

    [Fact]
    public void DeleteRemovesListRowsAndATreeNodeWithWhatHangsUnderIt()
    {
        Open(Filled());
        h.Select("Device Space", "Port0", "Dev0", "F0", "F1");
        // Entering the list makes Delete act on the selected list rows instead of the tree node.
        h.Call("listView_Enter", h.List, EventArgs.Empty);
        h.List.Items[0].Selected = true;
        h.Click("ribbonbtn_Delete");
        Assert.Equal(new[] { "Imp1" }, h.List.Items.Cast<ListViewItem>().Select(i => i.Text));
        DataSetOPC.DataItemsDataTable items = CompMDBTests.Open(Db.PathDatabase).dataSet.DataItems;
        Assert.Equal(new object[] { 1, "Imp1" }, new object[] { items.Count, items[0].Name });

        h.Select("Device Space", "Port0", "Dev0");
        h.Click("ribbonbtn_Delete");
        Assert.Empty(h.Tree.Nodes[0].Nodes[0].Nodes);
        // Skip(1) drops the licence warning and only first lines are compared; the device deleted
        // despite the not-empty notice leaves only the port, as the counts below show.
        Assert.Equal(new[] { "Are you sure you want to delete Imp0?", "1 items have successfully deleted!", @"\Device Space\Port0\Dev0 is not empty." },
            h.Boxes.Skip(1).Select(b => b.Split('\n')[0]));
        DataSetOPC ds = CompMDBTests.Open(Db.PathDatabase).dataSet;
        Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { ds.Ports.Count, ds.Devices.Count, ds.Folders.Count, ds.DataItems.Count });
    }

    [Fact]
    public void MultiplyCopiesTheSelectedItem()
    {
        Open(Filled());
        h.Select("Device Space", "Port0", "Dev0", "F0", "F1", "Imp0");
        // Dialog handles only FormMultiplyItems; returning false leaves the result message box to
        // the harness.
        h.Dialog = form =>
        {
            if (!(form is FormMultiplyItems))
                return false;
            ((NumericUpDown)form.Controls.Find("numUD_NumItems", true).Single()).Value = 3;
            form.Controls.Find("txtBasicText", true).Single().Text = "Tag";
            MainWindowHarness.Press(form, "OK");
            return true;
        };
        h.Click("multiplyToolStripMenuItem");
        // Three copies named from the basic text plus an index from 0 to 2, after the original
        // items.
        Assert.Equal(new[] { "Imp0", "Imp1", "Tag0", "Tag1", "Tag2" }, Texts(h.Tree.SelectedNode.Parent.Nodes));
        Assert.Equal(5, CompMDBTests.Open(Db.PathDatabase).dataSet.DataItems.Count);
        Assert.Equal("3 items have successfully inserted!", h.Boxes.Last());
    }

    [Fact]
    public void LicenceDialogRefusesAKey()
    {
        // tried lets only the first licence dialog get the key; any later one falls to the
        // harness, which cancels it.
        bool tried = false;
        h.Dialog = form =>
        {
            if (!(form is DlgRSARegister) || tried)
                return false;
            tried = true;
            form.Controls.Find("txtRegistration", true).Single().Text = "ABCD-1234-EFGH";
            MainWindowHarness.Press(form, "OK");
            return true;
        };
        h.Click("registerToolStripMenuItem");
        // Boxes[0] is the start-up warning; a refused key leaves the window in trial mode.
        Assert.Equal("The license key is invalid!", h.Boxes[1]);
        Assert.StartsWith("The License Key was not found!", h.Boxes[2]);
        Assert.False(h.Field<bool>("m_bWithKey"));
        Assert.StartsWith("[ -- Trial -- ] ", h.Main.Text);
    }

    [Fact]
    public void AboutShowsTheVersion()
    {
        string shown = null;
        h.Dialog = form =>
        {
            if (!(form is FormAboutApplication))
                return false;
            shown = form.Controls.Find("labVersion", true).Single().Text;
            MainWindowHarness.Press(form, "OK");
            return true;
        };
        h.Click("aboutApplicationToolStripMenuItem");
        // The label may add text after the version, hence StartsWith.
        Assert.StartsWith(UtInfo.Version, shown);
    }

    [Fact]
    public void ExitStopsTheMonitor()
    {
        Open(Filled());
        h.Select("Device Space", "Port0", "Dev0", "F0", "F1");
        h.Click("toolMonitor");     // monitors the active database only: asked, answered Yes
        Assert.NotNull(h.Field<Opc.Da.Server>("m_Server"));
        h.Click("exitToolStripMenuItem");
        Assert.True(h.Main.IsDisposed);
        // Exit releases the server; the two boxes are the licence warning and the monitor's
        // question.
        Assert.Null(h.Field<Opc.Da.Server>("m_Server"));
        Assert.Equal(2, h.Boxes.Count);
    }
}
