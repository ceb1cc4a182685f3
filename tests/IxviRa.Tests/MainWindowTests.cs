using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

/// <summary>
/// The jobs of the main window, each run through FormMain's own handlers as its ribbon buttons
/// and menus call them, on a window started as Program starts it (MainWindowHarness).
/// </summary>
public class MainWindowTests : IDisposable
{
    readonly MainWindowHarness h = new MainWindowHarness();

    public void Dispose() { h.Dispose(); }

    [Fact]
    public void StartShowsTheTrialWindowOnTheActiveDatabaseAfterTheLicenceWarning()
    {
        Assert.Empty(Application.OpenForms.OfType<SplashScreenForm>());
        Assert.Equal("[ -- Trial -- ] " + UtInfo.UtName + " - [" + h.DbPath + "]", h.Main.Text);
        Assert.True(h.Main.Enabled);
        Assert.Equal(new[] { "Device Space", "Data Conversions", "Simulation Signals", "Alarm Definitions" },
            h.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.StartsWith("The License Key was not found!", h.Boxes.Single());
    }
}
