using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Ralmerio.WinCtlLib;
using Xunit;

/// <summary>
/// The Monitor and Options > Setting as the window drives them: FormMain started with a database
/// made from the template and set active, a device and a folder selected in its tree, the ribbon
/// buttons clicked; values come from the OPC server stand-in.
/// </summary>
public class MonitorTests : IDisposable
{
    readonly string path = Path.GetTempFileName();
    readonly FormMain main;
    readonly List<string> boxes = new List<string>();   // texts of the message boxes shown
    readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
    readonly TreeNode device, folder;

    public MonitorTests()
    {
        // Two items on a device and one in a folder under it, made by the CSV import.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NewFileFatekSerialOPC"), path, true);
        CompMDB compMDB = new CompMDB();
        Assert.True(compMDB.SetConnection(path, "", "", ""));
        foreach (string line in new[] { @"\\Fatek Space\\Port0\\Dev0,Tag0,No,,4xxxx Holding registers,100,INT,No,,,No,,,",
                                        @"\\Fatek Space\\Port0\\Dev0,Tag1,No,,4xxxx Holding registers,101,INT,No,,,No,,,",
                                        @"\\Fatek Space\\Port0\\Dev0\\F0,FTag0,No,,4xxxx Holding registers,200,INT,No,,,No,,," })
            Assert.True(FormDataItems.NewOneByString(false, line, ref compMDB));

        // The licence dialog is cancelled; message boxes are noted and closed.
        closer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form is DlgRSARegister)
                    form.Close();
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    boxes.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            }
        };
        closer.Start();
        main = new FormMain();
        main.Show();
        boxes.Clear();

        // Opened and active, as Open and Options > Active leave it.
        Assert.True(Get<CompMDB>("m_compMDB").SetConnection(path, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword));
        Set("m_strOPC_ActiveDbCurrent", path);
        Set("m_strOPC_ActiveDbEdit", path);
        Get<TreeView>("treeView").Nodes.Clear();
        Call("RefreshTreeView");
        device = Get<TreeView>("treeView").Nodes[0].Nodes[0].Nodes[0];
        folder = device.Nodes.Cast<TreeNode>().Single(n => n.Text == "F0");
    }

    public void Dispose()
    {
        main.Close();
        main.Dispose();
        closer.Dispose();
        File.Delete(path);
    }

    T Get<T>(string name) { return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main); }
    void Set(string name, object value) { typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, value); }
    void Call(string name) { typeof(FormMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null); }

    void Click(string button)
    {
        typeof(RibbonButton).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<RibbonButton>(button), null);
    }

    ListView Rows { get { return Get<ListView>("listViewMointor"); } }

    string[] Column(int column) { return Rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray(); }

    /// <summary>Runs the message loop until done() or 3 s have gone by.</summary>
    void Until(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 3000)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public void MonitoredRowsGetValuesFromTheServerAndKeepUpdating()
    {
        // A short update rate, kept as Options keeps it (whose dialog goes down to 1000 ms).
        Set("m_iMonitorUpdateRate", 100);
        Get<TreeView>("treeView").SelectedNode = device;
        Click("toolMonitor");
        Assert.False(Get<SplitContainer>("splitContainerMainMonitor").Panel2Collapsed);
        Assert.Equal(new[] { "Port0.Dev0.Tag0", "Port0.Dev0.Tag1" }, Column(0));
        Until(() => Column(3).All(q => q == "Good"));
        Assert.Equal(new[] { "Not-specific", "Not-specific" }, Column(4));
        Assert.Equal(new[] { "Not Limited", "Not Limited" }, Column(5));
        DateTime.Parse(Column(2)[0]);
        int first = int.Parse(Column(1)[0]);
        Until(() => int.Parse(Column(1)[0]) >= first + 2);
        Assert.Equal(100, Get<Opc.Da.Subscription>("m_subscription").State.UpdateRate);

        // Hex view, from the last raw value.
        Get<ToolStripMenuItem>("hexToolStripMenuItem").PerformClick();
        Assert.Equal(((int)Rows.Items[0].SubItems[1].Tag).ToString("X8") + "h", Column(1)[0]);

        // A checked row is read at once, before any update is handled; unchecked, it shows NA.
        string before = Column(1)[1];
        Rows.Items[1].Checked = true;
        Assert.NotEqual(before, Column(1)[1]);
        Assert.EndsWith("h", Column(1)[1]);
        Rows.Items[1].Checked = false;
        Assert.Equal("NA", Column(1)[1]);

        // Another node subscribes its own items; stopping releases the subscription.
        Opc.Da.Subscription old = Get<Opc.Da.Subscription>("m_subscription");
        Get<TreeView>("treeView").SelectedNode = folder;
        Assert.NotSame(old, Get<Opc.Da.Subscription>("m_subscription"));
        Assert.Equal(new[] { "Port0.Dev0.F0.FTag0" }, Column(0));
        Until(() => Column(3)[0] == "Good");
        Click("toolMonitor");
        Assert.Null(Get<Opc.Da.Subscription>("m_subscription"));
        Assert.True(Get<SplitContainer>("splitContainerMainMonitor").Panel2Collapsed);
        Application.DoEvents();   // an update sent before the stop
        string last = Column(1)[0];
        Thread.Sleep(300);
        Application.DoEvents();
        Assert.Equal(last, Column(1)[0]);
        Assert.Empty(boxes);
    }

    [Fact]
    public void TheRateSetInOptionsReachesTheSubscriptionAndIsKept()
    {
        Get<TreeView>("treeView").SelectedNode = device;
        Click("toolMonitor");
        Assert.Equal(1000, Get<Opc.Da.Subscription>("m_subscription").State.UpdateRate);
        EventHandler setting = null;
        setting = delegate
        {
            FormOptions dlg = Application.OpenForms.OfType<FormOptions>().FirstOrDefault();
            if (dlg == null) return;
            Application.Idle -= setting;
            ((NumericUpDown)dlg.Controls.Find("numUD_MonitorRate", true)[0]).Value = 2500;
            ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
        };
        Application.Idle += setting;
        Click("ribbonbtn_Setting");
        Assert.Equal(2500, Get<Opc.Da.Subscription>("m_subscription").State.UpdateRate);
        // The next subscription is made at the kept rate.
        Get<TreeView>("treeView").SelectedNode = folder;
        Assert.Equal(2500, Get<Opc.Da.Subscription>("m_subscription").State.UpdateRate);
        Assert.Empty(boxes);
    }
}
