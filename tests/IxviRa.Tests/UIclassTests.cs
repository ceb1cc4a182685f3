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
        Assert.Equal("Port2", UIclass.UniqueName(parent, "Port"));
        Assert.Equal("Device0", UIclass.UniqueName(parent, "Device"));
    }
}
