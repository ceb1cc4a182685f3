/*
 * Tests CompMDB, the database component, against real files. Each test works in its own temporary
 * folder. It makes a database by copying the template next to the test program and opening it as
 * FormMain does, changes it through CompMDB, the port parser or the delete dialog, and then
 * reopens the file to see what was written. The static Open helper is shared with the CSV tests.
 * The last tests need no file: they check that the string and index helpers and the two register
 * mappings undo each other.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IxviRa;
using Ralmerio.CompOPC;
using Xunit;

public class CompMDBTests : IDisposable
{
    /// <summary>
    /// Each GUID in "N" form is new, and xUnit makes a new instance for each test, so each test
    /// gets its own folder and Test.mdb.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "compmdb-" + Guid.NewGuid().ToString("N"));

    public CompMDBTests() { Directory.CreateDirectory(dir); }
    /// <summary>
    /// xUnit disposes the instance after each test, so the recursive delete removes every copy that
    /// test made.
    /// </summary>
    public void Dispose() { Directory.Delete(dir, true); }

    // A new database as FormMain makes it: a copy of the template next to the program, then opened.
    CompMDB NewDatabase(out string path)
    {
        path = Path.Combine(dir, "Test.mdb");
        // The template is looked up by the name UtInfo.rk_NewDbValueName holds, in the test
        // program's base directory, so it must be copied to the build output; true lets the copy
        // overwrite.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UtInfo.rk_NewDbValueName), path, true);
        return Open(path);
    }

    /// <summary>A database file opened as FormMain opens it; the other tests reopen files with it too.</summary>
    public static CompMDB Open(string path)
    {
        CompMDB db = new CompMDB();
        // SetConnection reports failure by returning false; asserting here makes an unopenable
        // file fail at this point rather than in a later check.
        Assert.True(db.SetConnection(path, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword));
        return db;
    }

    [Fact]
    public void TemplateDatabaseOpensWithItsTablesEmpty()
    {
        string path;
        CompMDB db = NewDatabase(out path);
        Assert.Equal(path, db.PathDatabase);
        // The template already holds 36 sequence rows, which is why IDSequences is the one table
        // the loop below lets be non-empty.
        Assert.Equal(36, db.dataSet.IDSequences.Rows.Count);
        foreach (System.Data.DataTable table in db.dataSet.Tables)
            if (table.TableName != "IDSequences")
                Assert.Empty(table.Rows);
    }

    [Fact]
    public void PortAddedAndSavedIsThereAfterReopening()
    {
        string path;
        CompMDB db = NewDatabase(out path);
        // No UpdateData call follows, so the reopen below checks that NewOneByString itself wrote
        // the port to the file.
        Assert.True(FormPorts.NewOneByString(FormPorts.DefaultNewString("Port0"), ref db));

        // A second CompMDB on the same path reads the file, not the first one's in-memory data
        // set.
        DataSetOPC.PortsRow port = Open(path).dataSet.Ports[0];
        Assert.Equal("Port0", port.Name);
        Assert.Equal(1, port.ParentID);
        // The port's ID must come from the sequence and so differ from its parent 1; parity scheme
        // 2 is what the default port string gives.
        Assert.NotEqual(1, port.ID);
        Assert.Equal(2, port.ParityScheme);
    }

    [Fact]
    public void SequenceNumbersAdvanceAndPersist()
    {
        string path;
        CompMDB db = NewDatabase(out path);
        int first = db.GetSequenceNum("Devices");
        // AddSequenceNum changes only memory until UpdateData_IDSequences saves it; if first is 5,
        // the reopened file must say 7.
        db.AddSequenceNum("Devices");
        db.AddSequenceNum("Devices");
        db.UpdateData_IDSequences();
        Assert.Equal(first + 2, Open(path).GetSequenceNum("Devices"));
    }

    [Fact]
    public void DeletingAPortRemovesWhatHangsUnderItInTheFile()
    {
        string path;
        CompMDB db = NewDatabase(out path);
        FormPorts.NewOneByString(FormPorts.DefaultNewString("Port0"), ref db);
        int port = db.dataSet.Ports[0].ID;
        DataSetOPC ds = db.dataSet;
        // Hand-made hierarchy under the port: device 2, top folder 2 with no recursive parent,
        // nested folder 3 inside it, a root item on the device, and item 2 in folder 3.
        DataSetOPC.DevicesRow device = ds.Devices.NewDevicesRow();
        device.ID = 2; device.ParentID = port; device.Name = "Device0";
        ds.Devices.AddDevicesRow(device);
        DataSetOPC.FoldersRow folder = ds.Folders.NewFoldersRow();
        folder.ID = 2; folder.ParentID = 2; folder.SetRecursiveParentIDNull(); folder.Name = "Folder0";
        ds.Folders.AddFoldersRow(folder);
        DataSetOPC.FoldersRow nested = ds.Folders.NewFoldersRow();
        nested.ID = 3; nested.ParentID = 2; nested.RecursiveParentID = 2; nested.Name = "Folder1";
        ds.Folders.AddFoldersRow(nested);
        DataSetOPC.DataItemsRootRow rootItem = ds.DataItemsRoot.NewDataItemsRootRow();
        rootItem.ID = 2; rootItem.ParentID = 2; rootItem.Name = "Item0";
        ds.DataItemsRoot.AddDataItemsRootRow(rootItem);
        DataSetOPC.DataItemsRow item = ds.DataItems.NewDataItemsRow();
        item.ID = 2; item.ParentID = 3; item.Name = "Item1";
        ds.DataItems.AddDataItemsRow(item);
        // The && chain stops at the first failed save; parents are saved before children.
        Assert.True(db.UpdateData_Devices() && db.UpdateData_Folders() && db.UpdateData_DataItemsRoot() && db.UpdateData_DataItems());

        // as the delete dialog does it for a port selected under the Device Space root
        TreeView tree = new TreeView();
        ToolStripStatusLabel status = new ToolStripStatusLabel();
        ListView list = new ListView();
        // The tree, label and list are empty controls; FormDeleting takes them by ref as the
        // dialog passes its own.
        FormDeleting deleting = new FormDeleting(ref db, ref tree, ref status, ref list);
        int imgPort = (int)ITMConfUtil.ItemConfLibRefRalmerioUniversal.ItemConfPortSetting;
        // The image index tells the deleter that the ID belongs to a port; both steps must report
        // success.
        Assert.True(deleting.DeleteOne(imgPort, port, 2));
        Assert.True(deleting.DeleteOneSucceed(imgPort, 2));

        // Both the live data set and a freshly opened one must have lost the port and everything
        // under it, including the nested folder and its item.
        foreach (DataSetOPC opened in new[] { db.dataSet, Open(path).dataSet })
        {
            Assert.Empty(opened.Ports.Rows);
            Assert.Empty(opened.Devices.Rows);
            Assert.Empty(opened.Folders.Rows);
            Assert.Empty(opened.DataItemsRoot.Rows);
            Assert.Empty(opened.DataItems.Rows);
        }
    }

    [Fact]
    public void EachGetIndexInvertsItsGetString()
    {
        // An unconnected CompMDB is enough here, since these helpers are not given a file.
        CompMDB db = new CompMDB();
        foreach (bool b in new[] { false, true })
        {
            Assert.Equal(b, CompMDB.GetIndex_YesNo(db.GetString_YesNo(b)));
            Assert.Equal(b, CompMDB.GetIndex_AlarmValue(db.GetString_AlarmValue(b)));
        }
        // Parity schemes, conversion types and clamp modes are each checked over indexes 0 to 2,
        // simulation types over 0 to 7.
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i, CompMDB.GetIndex_ParityScheme(db.GetString_ParityScheme(i)));
            Assert.Equal(i, CompMDB.GetIndex_ConversionsType(CompMDB.GetString_ConversionsType(i)));
            Assert.Equal(i, CompMDB.GetIndex_ConversionsClamp(CompMDB.GetString_ConversionsClamp(i)));
        }
        for (int i = 0; i < 8; i++)
            Assert.Equal(i, CompMDB.GetIndex_SimulationType(CompMDB.GetString_SimulationType(i)));
        // Only these location types and Modbus types are round-tripped; other values are not
        // checked.
        foreach (int locationType in new[] { 0, 1, 3, 4 })
            Assert.Equal(locationType, CompMDB.GetIndex_LocationType(db.GetString_LocationType(locationType, 3)));
        foreach (int modbusType in new[] { 1, 3, 4, 7, 8, 10, 16 })
            Assert.Equal(modbusType, CompMDB.GetIndex_ModbusType(db.GetString_ModbusType(modbusType)));
    }

    [Fact]
    public void FileThatIsNoDatabaseIsRefusedAndTheOpenOneKept()
    {
        string path;
        CompMDB db = NewDatabase(out path);
        FormPorts.NewOneByString(FormPorts.DefaultNewString("Port0"), ref db);
        string text = Path.Combine(dir, "text.mdb");
        File.WriteAllText(text, "not a database");
        string xml = Path.Combine(dir, "other.mdb");
        File.WriteAllText(xml, "<Other><Row>1</Row></Other>");

        // A plain text file and an XML file with a foreign root must both be refused.
        Assert.False(db.SetConnection(text, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword));
        Assert.False(db.SetConnection(xml, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword));
        // After the refusals the earlier file stays connected and its loaded Port0 is still there.
        Assert.Equal(path, db.PathDatabase);
        Assert.Equal("Port0", db.dataSet.Ports[0].Name);
    }

    [Fact]
    public void RegisterLocationAndItsInverseRoundTrip()
    {
        int locationType, startingAddress, modbusType, register, type, address;
        for (int r = 0; r < 11; r++)
            for (int t = 0; t < 3; t++)
            {
                if (t == 2 && r > 5) continue;   // a bit lists the bit registers only
                // Each register and type pair at address 4088 goes to a location, start address
                // and Modbus type and back; the result must be the same three numbers.
                CompMDB.GetRalmerioLocationInfo(r, t, 4088, out locationType, out startingAddress, out modbusType);
                CompMDB.GetRalmerioRegisterInfo(locationType, startingAddress, modbusType, out register, out type, out address);
                Assert.Equal(new[] { r, t, 4088 }, new[] { register, type, address });
            }
        CompMDB.GetRalmerioLocationInfo(0, 2, 8, out locationType, out startingAddress, out modbusType);
        // Register 0 as type 2 at address 8 maps to a discrete input at 8 holding a Bool.
        Assert.Equal(new[] { (int)DataItemLocationTypeEnum.Discrete, 8, (int)DataItemModbusTypeEnum.Bool }, new[] { locationType, startingAddress, modbusType });
        CompMDB.GetRalmerioLocationInfo(9, 1, 8, out locationType, out startingAddress, out modbusType);
        // Register 9 as type 1 at address 8 maps to a holding register at 9 * 4096 + 8 = 36872
        // holding an Int32.
        Assert.Equal(new[] { (int)DataItemLocationTypeEnum.Holding, 9 * 4096 + 8, (int)DataItemModbusTypeEnum.Int32 }, new[] { locationType, startingAddress, modbusType });
    }
}
