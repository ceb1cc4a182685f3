/*
 * Checks two behaviours: UniqueName picks the lowest unused numbered name among a node's children,
 * and MyCoolThemeSkin derives its ribbon background from the system Control colour, which the
 * second test swaps in Mono's colour table.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IxviRa;
using Xunit;

// The tests show forms, which share one UI thread of Mono: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UIclassTests
{
    [Fact]
    public void UniqueNameTakesTheFirstFreeNumber()
    {
        TreeNode parent = new TreeNode("Device Space");
        parent.Nodes.Add("Port0");
        parent.Nodes.Add("Port1");
        parent.Nodes.Add("Port3");
        // With Port0, Port1 and Port3 taken, the gap at 2 is filled before any higher number.
        Assert.Equal("Port2", UIclass.UniqueName(parent, "Port"));
        // With no Device child, numbering starts at 0.
        Assert.Equal("Device0", UIclass.UniqueName(parent, "Device"));
    }

    [Fact]
    public void TheRibbonColoursFollowAWhiteOrABlackControlColour()
    {
        // Mono keeps the system colours in this table; a theme sets them there.
        Type table = typeof(Color).Assembly.GetType("System.Drawing.KnownColorTable");
        table.GetMethod("EnsureColorTable", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        int[] colors = (int[])table.GetField("s_colorTable", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        // The old Control colour is kept so the finally block restores it for later tests, even
        // when an assertion fails.
        int control = colors[(int)KnownColor.Control];
        try
        {
            colors[(int)KnownColor.Control] = Color.White.ToArgb();
            // Each skin is created after the change, so it reads the colour just set.
            Assert.Equal(Color.FromArgb(245, 245, 245), new MyCoolThemeSkin().RibbonBackground);
            colors[(int)KnownColor.Control] = Color.Black.ToArgb();
            Assert.Equal(Color.FromArgb(0, 0, 0), new MyCoolThemeSkin().RibbonBackground);
        }
        finally
        {
            colors[(int)KnownColor.Control] = control;
        }
    }
}
