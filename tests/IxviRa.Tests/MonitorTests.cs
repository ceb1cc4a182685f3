using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

/// <summary>
/// The Monitor and Options > Setting as the window drives them: the active database given a
/// device with two items and a folder with one (as the CSV import adds them), a node selected,
/// the ribbon buttons clicked; the values come from the OPC server stand-in.
/// </summary>
public class MonitorTests : IDisposable
{
    readonly MainWindowHarness w = new MainWindowHarness();

    public MonitorTests()
    {
        CompMDB compMDB = w.Field<CompMDB>("m_compMDB");
        foreach (string line in new[] { @"\\Fatek Space\\Port0\\Dev0,Tag0,No,,4xxxx Holding registers,100,INT,No,,,No,,,",
                                        @"\\Fatek Space\\Port0\\Dev0,Tag1,No,,4xxxx Holding registers,101,INT,No,,,No,,,",
                                        @"\\Fatek Space\\Port0\\Dev0\\F0,FTag0,No,,4xxxx Holding registers,200,INT,No,,,No,,," })
            Assert.True(FormDataItems.NewOneByString(false, line, ref compMDB));
        w.Tree.Nodes.Clear();
        w.Call("RefreshTreeView");
        w.Boxes.Clear();
    }

    public void Dispose()
    {
        w.Dispose();
    }

    ListView Rows { get { return w.Field<ListView>("listViewMointor"); } }
    Opc.Da.Subscription Subscription { get { return w.Field<Opc.Da.Subscription>("m_subscription"); } }

    string[] Column(int column) { return Rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray(); }

    /// <summary>Runs the message loop until done() or 3 s have gone by.</summary>
    static void Until(Func<bool> done)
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
        // A short update rate, kept as Options keeps it (its dialog goes down to 1000 ms).
        typeof(FormMain).GetField("m_iMonitorUpdateRate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(w.Main, 100);
        w.Select("Device Space", "Port0", "Dev0");
        w.Click("toolMonitor");
        Assert.False(w.Field<SplitContainer>("splitContainerMainMonitor").Panel2Collapsed);
        Assert.Equal(new[] { "Port0.Dev0.Tag0", "Port0.Dev0.Tag1" }, Column(0));
        Until(() => Column(3).All(q => q == "Good"));
        Assert.Equal(new[] { "Not-specific", "Not-specific" }, Column(4));
        Assert.Equal(new[] { "Not Limited", "Not Limited" }, Column(5));
        DateTime.Parse(Column(2)[0]);
        int first = int.Parse(Column(1)[0]);
        Until(() => int.Parse(Column(1)[0]) >= first + 2);
        Assert.Equal(100, Subscription.State.UpdateRate);

        // Hex view, from the last raw value.
        w.Click("hexToolStripMenuItem");
        Assert.Equal(((int)Rows.Items[0].SubItems[1].Tag).ToString("X8") + "h", Column(1)[0]);

        // A checked row is read at once, before any update is handled; unchecked, it shows NA.
        string before = Column(1)[1];
        Rows.Items[1].Checked = true;
        Assert.NotEqual(before, Column(1)[1]);
        Assert.EndsWith("h", Column(1)[1]);
        Rows.Items[1].Checked = false;
        Assert.Equal("NA", Column(1)[1]);

        // Another node subscribes its own items; stopping releases the subscription.
        Opc.Da.Subscription old = Subscription;
        w.Select("Device Space", "Port0", "Dev0", "F0");
        Assert.NotSame(old, Subscription);
        Assert.Equal(new[] { "Port0.Dev0.F0.FTag0" }, Column(0));
        Until(() => Column(3)[0] == "Good");
        w.Click("toolMonitor");
        Assert.Null(Subscription);
        Assert.True(w.Field<SplitContainer>("splitContainerMainMonitor").Panel2Collapsed);
        Application.DoEvents();   // an update sent before the stop
        string last = Column(1)[0];
        Thread.Sleep(300);
        Application.DoEvents();
        Assert.Equal(last, Column(1)[0]);
        Assert.Empty(w.Boxes);
    }

    [Fact]
    public void TheRateSetInOptionsReachesTheSubscriptionAndIsKept()
    {
        w.Select("Device Space", "Port0", "Dev0");
        w.Click("toolMonitor");
        Assert.Equal(1000, Subscription.State.UpdateRate);
        w.Dialog = form =>
        {
            if (!(form is FormOptions)) return false;
            ((NumericUpDown)form.Controls.Find("numUD_MonitorRate", true)[0]).Value = 2500;
            MainWindowHarness.Press(form, "OK");
            return true;
        };
        w.Click("ribbonbtn_Setting");
        Assert.Equal(2500, Subscription.State.UpdateRate);
        // The next subscription is made at the kept rate.
        w.Select("Device Space", "Port0", "Dev0", "F0");
        Assert.Equal(2500, Subscription.State.UpdateRate);
        Assert.Empty(w.Boxes);
    }
}
