/*
 * Runs CSV export and import through FormMain's ribbon. The test sets the path the next file
 * dialog returns, then clicks a button by name. Results are compared as a text dump of the tree,
 * where each node is written as "(image text children)", as exported file text, and as rows read
 * back after reopening the database. Add builds rows by hand with IDs and sequence numbers drawn
 * from the database's own counters. Every message box the window shows is recorded in w.Boxes, so
 * each test ends by checking that none appeared, or that only the one it expects did.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

/// <summary>
/// CSV export and import as a user runs them: the ribbon's Export and Import items of FormMain
/// (MainWindowHarness), their file dialogs given a path, on databases made from the template.
/// </summary>
public class CsvTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own window and database
    /// folder, which Dispose releases.
    /// </summary>
    readonly MainWindowHarness w = new MainWindowHarness();

    public CsvTests()
    {
        // After this clear, the final Assert on Boxes counts only what the test itself caused.
        w.Boxes.Clear();    // the licence warning at the start
    }

    public void Dispose()
    {
        w.Dispose();
    }

    /// <summary>Clicks a ribbon button whose file dialog is given path.</summary>
    void Click(string button, string path)
    {
        // The path must be set before the click, since the button opens its dialog during the
        // click.
        w.FileName = path;
        w.Click(button);
    }

    string Tree()
    {
        return Dump(w.Tree.Nodes);
    }

    static string Dump(TreeNodeCollection nodes)
    {
        // Children are dumped inside their parent's parentheses, depth first; a childless node
        // with image 2 and text "Device Space" gives "(2 Device Space)".
        return string.Concat(nodes.Cast<TreeNode>().Select(n => "(" + n.ImageIndex + " " + n.Text + Dump(n.Nodes) + ")"));
    }

    /// <summary>A row with the given column values and the next ID and sequence numbers.</summary>
    static int Add(CompMDB db, DataTable table, params object[] values)
    {
        DataRow row = table.NewRow();
        // The ID comes from the table's own counter and Sequence from its "$"-prefixed counter,
        // and both are advanced so the next row gets the next numbers.
        row["ID"] = db.GetSequenceNum(table.TableName);
        row["Sequence"] = db.GetSequenceNum("$" + table.TableName);
        db.AddSequenceNum(table.TableName);
        db.AddSequenceNum("$" + table.TableName);
        // Values come as name, value pairs; with an odd count, values[i + 1] runs past the end.
        for (int i = 0; i < values.Length; i += 2)
            row[(string)values[i]] = values[i + 1];
        table.Rows.Add(row);
        // The returned ID is what later rows use as a ParentID or a reference.
        return (int)row["ID"];
    }

    [Fact]
    public void ExportAllThenImportAllIntoANewDatabaseGivesTheSameTree()
    {
        CompMDB db = CompMDBTests.Open(w.NewDatabase("source.mdb"));
        DataSetOPC ds = db.dataSet;
        int conv = Add(db, ds.Conversions, "ParentID", 1, "Name", "Scale", "Type", 1, "LowEU", 0.0, "HighEU", 100.0, "LowIR", 0.0, "HighIR", 4000.0, "Clamping", 1, "LowClamp", -5.0, "HighClamp", 105.0);
        int sig = Add(db, ds.SimulationSignals, "ParentID", 1, "Name", "Wave", "Type", 4, "Amplitude", 2.5, "NumSteps", 3, "Period", 1000.0, "Phase", 0.5, "Position", 1.0, "Ratio", 0.25);
        int limit = Add(db, ds.LimitAlarmDefinitions, "ParentID", 1, "Name", "Level", "Deadband", 0.5, "UpdateRate", 0.25,
            "HiHiValue", 90.0, "HiValue", 80.0, "LoValue", 20.0, "LoLoValue", 10.0, "HiHiEnable", true, "HiEnable", false, "LoEnable", true, "LoLoEnable", false,
            "HiHiMessageBody", "very high", "HiHiSeverity", 700, "HiMessageBody", "high", "HiSeverity", 500, "LoMessageBody", "low", "LoSeverity", 400, "LoLoMessageBody", "very low", "LoLoSeverity", 300,
            "HiHiAckRequired", true, "HiAckRequired", false, "LoAckRequired", false, "LoLoAckRequired", true, "ReturnToNormalEnable", true, "ReturnToNormalMessageBody", "normal");
        int digital = Add(db, ds.DigitalAlarmDefinitions, "ParentID", 1, "Name", "Door", "Enable", true, "UpdateRate", 2.0, "AlarmValue", true, "MessageBody", "open",
            "Severity", 600, "AckRequired", true, "ReturnToNormalEnable", false, "ReturnToNormalMessageBody", "closed");
        int p1 = Add(db, ds.Ports, "ParentID", 1, "Name", "Line1", "Simulate", false, "FileName", @"\\.\COM3", "BaudRate", 19200, "ByteSize", 8, "ParityChecking", true, "ParityScheme", 1, "StopBits", 2, "TransmissionMode", 1, "OutxCtsFlow", false, "RtsControl", 0);
        int p2 = Add(db, ds.Ports, "ParentID", 1, "Name", "Line2", "Simulate", true, "FileName", @"\\.\COM4", "BaudRate", 9600, "ByteSize", 7, "ParityChecking", false, "ParityScheme", 0, "StopBits", 0, "TransmissionMode", 1, "OutxCtsFlow", false, "RtsControl", 0);
        int d1 = Add(db, ds.Devices, "ParentID", p1, "Name", "Plc1", "Simulate", true, "Address", 7, "ReadTimeout", 1500, "WriteTimeout", 1200, "TimeoutsToSuspend", 4, "SuspendPeriod", 20000);
        int d2 = Add(db, ds.Devices, "ParentID", p2, "Name", "Plc2", "Simulate", false, "Address", 2, "ReadTimeout", 1000, "WriteTimeout", 1000, "TimeoutsToSuspend", 3, "SuspendPeriod", 10000);
        int f1 = Add(db, ds.Folders, "ParentID", d1, "Name", "Area", "Simulate", false);
        int f2 = Add(db, ds.Folders, "ParentID", d1, "RecursiveParentID", f1, "Name", "Pumps", "Simulate", true);
        Add(db, ds.Folders, "ParentID", d2, "Name", "Area", "Simulate", false);
        // Shared item defaults; Concat puts the item's own pairs after them, and Add assigns in
        // order, so later pairs win: Speed ends up Simulate true.
        object[] item = { "Simulate", false, "LocationType", 4, "StartingAddress", 100, "ModbusType", 3, "UseConversion", false, "GenerateAlarms", false };
        Add(db, ds.DataItemsRoot, item.Concat(new object[] { "ParentID", d1, "Name", "Speed", "Simulate", true, "SimulationSignal", sig, "UseConversion", true, "Conversion", conv,
            "GenerateAlarms", true, "LimitAlarmDefinition", limit, "MessagePrefix", "Spd", "Description", "motor speed" }).ToArray());
        Add(db, ds.DataItems, item.Concat(new object[] { "ParentID", f2, "Name", "Running", "LocationType", 0, "StartingAddress", 8, "ModbusType", 1, "GenerateAlarms", true, "DigitalAlarmDefinition", digital }).ToArray());
        Add(db, ds.DataItems, item.Concat(new object[] { "ParentID", f1, "Name", "Level", "ModbusType", 10 }).ToArray());
        // IDSequences is saved last so the counters Add advanced are stored with the rows.
        Assert.True(db.UpdateData_Conversions() && db.UpdateData_SimulatoinSignals() && db.UpdateData_LimitAlarmDefinitions() && db.UpdateData_DigitalAlarmDefinitions()
            && db.UpdateData_Ports() && db.UpdateData_Devices() && db.UpdateData_Folders() && db.UpdateData_DataItemsRoot() && db.UpdateData_DataItems() && db.UpdateData_IDSequences());

        // The tree dump taken right after opening is the reference the import must rebuild.
        Click("toolOpen", db.PathDatabase);
        string tree = Tree();
        string csv = Path.Combine(w.Dir, "all.csv"), again = Path.Combine(w.Dir, "again.csv");
        Click("rbtnCsvExportAll", csv);
        // each table's own button writes that table's section of the whole export
        string[] tables = { "Conversions", "Simulations", "LimitAlarms", "DigitalAlarms", "Ports", "Devices", "Folders", "DataItems" };
        foreach (string table in tables)
            Click("rbtnCsvExport" + table, Path.Combine(w.Dir, table + ".csv"));
        // The whole export must equal the per-table files joined in this order.
        Assert.Equal(File.ReadAllText(csv), string.Concat(tables.Select(t => File.ReadAllText(Path.Combine(w.Dir, t + ".csv")))));
        Click("toolOpen", w.NewDatabase("new.mdb"));
        // A database made from the template shows only the four root nodes and nothing under them.
        Assert.Equal("(2 Device Space)(10 Data Conversions)(12 Simulation Signals)(34 Alarm Definitions)", Tree());
        Click("rbtnCsvImportAll", csv);
        // Same tree after import, and a second export with identical text, show that nothing the
        // export writes is lost on the way back.
        Assert.Equal(tree, Tree());
        Click("rbtnCsvExportAll", again);
        Assert.Equal(File.ReadAllText(csv), File.ReadAllText(again));
        Assert.Empty(w.Boxes);
    }

    [Fact]
    public void ImportingOneTableCreatesTheMissingPortDeviceAndFolders()
    {
        string csv = Path.Combine(w.Dir, "items.csv");
        // Each section is a "#Name;" line, a column header, rows and a blank line; location paths
        // use "\\" between levels.
        File.WriteAllLines(csv, new[] {
            "#Ports;",
            @"Item Location (Serial),Name,Simulate,File Name,Baud Rate,Byte Size,Parity Checking,Parity Scheme,Stop Bits",
            @"\\Fatek Space,Other,No,\\.\COM2,19200,8,No,None,2",
            "",
            "#Data Items;",
            "Item Location (Serial),Name,Simulate,Simulation Signal,Location Type,Starting Address,Data Type,Use Conversion,Conversion,Message Prefix,Generate Alarms,Limit Alarm Def.,Digital Alarm Def.,Description",
            @"\\Fatek Space\\Line9\\Plc9\\Area\\Pumps,Running,No,,0xxxx Coil,8,BOOL,No,,,No,,,",
            "",
            // the net format names no port: the items go under NewPort
            "#Folders;",
            "Item Location (Net),Name,Simulate",
            @"\\Fatek Space\\Plc8\\Area,Tanks,No",
            "",
            "#Data Items;",
            "Item Location (Net),Name,Simulate,Simulation Signal,Location Type,Starting Address,Data Type,Use Conversion,Conversion,Message Prefix,Generate Alarms,Limit Alarm Def.,Digital Alarm Def.,Description",
            @"\\Fatek Space\\Plc8\\Pipes,Level,No,,4xxxx Holding registers,100,INT,No,,,No,,,",
            "" });
        Click("rbtnCsvImportDataItems", csv);    // the Ports and Folders sections are passed over
        // The serial path makes port Line9, device Plc9 and folders Area and Pumps; by the dump,
        // images 1, 3, 4 and 6 mark port, device, folder and item.
        Assert.Equal("(2 Device Space(1 Line9(3 Plc9(4 Area(4 Pumps(6 Running)))))(1 NewPort(3 Plc8(4 Pipes(6 Level)))))(10 Data Conversions)(12 Simulation Signals)(34 Alarm Definitions)", Tree());
        Click("rbtnCsvImportFolders", csv);
        // The folder import adds Area with Tanks under Plc8 beside Pipes and changes nothing under
        // Line9.
        Assert.Equal("(2 Device Space(1 Line9(3 Plc9(4 Area(4 Pumps(6 Running)))))(1 NewPort(3 Plc8(4 Pipes(6 Level))(4 Area(4 Tanks)))))(10 Data Conversions)(12 Simulation Signals)(34 Alarm Definitions)", Tree());
        // the port is made as a new port page would make it: 9600 baud, 7 data bits, even parity, one stop bit (index 0)
        CompMDB db = CompMDBTests.Open(w.DbPath);
        DataSetOPC.PortsRow port = db.dataSet.Ports.Cast<DataSetOPC.PortsRow>().First();
        Assert.Equal(new object[] { "Line9", 9600, 7, 2, 0 }, new object[] { port.Name, port.BaudRate, port.ByteSize, port.ParityScheme, port.StopBits });
        // Port Other from the Ports section is absent, which shows the table imports skipped that
        // section.
        Assert.Equal(new[] { "Line9", "NewPort" }, db.dataSet.Ports.Cast<DataSetOPC.PortsRow>().Select(p => p.Name));
        Assert.Empty(w.Boxes);
    }

    [Fact]
    public void AnExportThatCannotWriteARowSaysSo()
    {
        // a data item whose Use Conversion value is missing
        CompMDB db = CompMDBTests.Open(w.DbPath);
        Assert.True(FormDataItems.NewOneByString(false, @"\\Fatek Space\\Port0\\Dev0,Tag0,No,,4xxxx Holding registers,100,INT,No,,,No,,,", ref db));
        // The null is saved to the file, so the export below reads a row lacking that value.
        db.dataSet.DataItemsRoot[0]["UseConversion"] = DBNull.Value;
        Assert.True(db.UpdateData_DataItemsRoot());
        Click("toolOpen", w.DbPath);
        Click("rbtnCsvExportAll", Path.Combine(w.Dir, "all.csv"));
        // A single box with exactly this text must be shown, and nothing else.
        Assert.Equal(new[] { "Failed to export the csv file." }, w.Boxes);
    }
}
