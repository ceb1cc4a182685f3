namespace Ralmerio.CompOPC
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public enum DataItemLocationTypeEnum { Coil = 0, Discrete = 1, Input = 3, Holding = 4 };
    public enum DataItemModbusTypeEnum { Bool = 1, Int16 = 3, Int32 = 4, UInt16 = 7, UInt32 = 8, Float = 10, String = 16 };
    public enum ConversionsType { None = 0, Linear = 1, SquareRoot = 2 };
    public enum ConversionsClamp { None = 0, ClampOnEU = 1, AsSpecifiedValue = 2 };

    public static class ITMConfUtil
    {
        /// <summary>
        /// Values are the tree and list image indices of each kind of item.
        /// </summary>
        public enum ItemConfLibRefRalmerioUniversal
        {
            ItemConfPortSetting = 1, ItemConfDevice = 3, ItemConfBranch = 4, ItemConfData = 6,
            ItemConfValueConv = 11, ItemConfSimuSignals = 13, ItemConfTemplate1Branch = 15, ItemConfTemplate2Branch = 16,
            ItemConfTemplate1Parameters = 17, ItemConfTemplate2Parameters = 19, ItemConfParameter = 32,
            ItemConfLimitAlarm = 35, ItemConfDigitalAlarm = 36
        };
    }

    /// <summary>
    /// The open configuration database. The store is the XML file of the DataSet: SetConnection
    /// reads the whole file, each UpdateData_X writes its table to the file at once, and each
    /// LoadData_X reads its table back from the file.
    /// </summary>
    public class CompMDB
    {
        public DataSetOPC dataSet = new DataSetOPC();
        private string m_strPathDatabase = "";

        public string PathDatabase
        {
            get { return m_strPathDatabase; }
        }

        /// <summary>
        /// The GUIDs and the password belonged to the Access file and are not used by the XML
        /// store. A file that cannot be read, or that has no IDSequences rows, is not a database:
        /// false, and the open data and path stay.
        /// </summary>
        public bool SetConnection(string path, string dbGuid, string serverGuid, string password)
        {
            try
            {
                DataSetOPC ds = ReadFile(path);
                if (ds.IDSequences.Rows.Count == 0)
                    return false;
                dataSet = ds;
                m_strPathDatabase = path;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static DataSetOPC ReadFile(string path)
        {
            DataSetOPC ds = new DataSetOPC();
            ds.ReadXml(path, XmlReadMode.IgnoreSchema);
            // The rows read are as saved; left Added, a save would write the other tables empty.
            ds.AcceptChanges();
            return ds;
        }

        //Sequence
        public int GetSequenceNum(string seqName)
        {
            return dataSet.IDSequences.FindBySeqName(seqName).ID;
        }

        public void AddSequenceNum(string seqName)
        {
            dataSet.IDSequences.FindBySeqName(seqName).ID++;
        }

        /// <summary>
        /// What hangs under a row, as {parent table, child table, child column holding the
        /// parent's ID}. Folders hold their device's ID in ParentID at every depth.
        /// </summary>
        private static readonly string[,] s_strChildren = {
            { "Ports", "Devices", "ParentID" },
            { "Devices", "Folders", "ParentID" }, { "Devices", "DataItemsRoot", "ParentID" },
            { "Folders", "Folders", "RecursiveParentID" }, { "Folders", "DataItems", "ParentID" },
            { "Template1FoldersRoot", "Template1Folders", "ParentID" }, { "Template1FoldersRoot", "Template1DataItemsRoot", "ParentID" },
            { "Template1Folders", "Template1Folders", "RecursiveParentID" }, { "Template1Folders", "Template1DataItems", "ParentID" },
            { "Template2FoldersRoot", "Template2Folders", "ParentID" }, { "Template2FoldersRoot", "Template2DataItemsRoot", "ParentID" },
            { "Template2Folders", "Template2Folders", "RecursiveParentID" }, { "Template2Folders", "Template2DataItems", "ParentID" }
        };

        /// <summary>
        /// Deletes the rows under the deleted rows of the table, then writes the table and those
        /// it touched to the file; the other tables are written as last saved.
        /// </summary>
        private bool UpdateData(DataTable table)
        {
            try
            {
                List<DataTable> tables = new List<DataTable>();
                tables.Add(table);
                List<int> ids = new List<int>();
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        ids.Add((int)row["ID", DataRowVersion.Original]);
                }
                DeleteChildren(table.TableName, ids, tables);

                DataSet ds = dataSet;
                foreach (DataTable t in dataSet.Tables)
                {
                    if (!tables.Contains(t) && t.GetChanges() != null)
                    {
                        if (ds == dataSet)
                            ds = dataSet.Copy();
                        ds.Tables[t.TableName].RejectChanges();
                    }
                }
                ds.WriteXml(m_strPathDatabase);
                foreach (DataTable t in tables)
                    t.AcceptChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void DeleteChildren(string parent, List<int> ids, List<DataTable> tables)
        {
            for (int i = 0; i < s_strChildren.GetLength(0); i++)
            {
                if (ids.Count == 0 || s_strChildren[i, 0] != parent)
                    continue;
                DataTable child = dataSet.Tables[s_strChildren[i, 1]];
                if (!tables.Contains(child))
                    tables.Add(child);
                List<int> childIds = new List<int>();
                foreach (int id in ids)
                {
                    foreach (DataRow row in child.Select(s_strChildren[i, 2] + " = " + id.ToString()))
                    {
                        childIds.Add((int)row["ID"]);
                        row.Delete();
                    }
                }
                DeleteChildren(child.TableName, childIds, tables);
            }
        }

        private void LoadData(DataTable table)
        {
            DataSetOPC ds = ReadFile(m_strPathDatabase);
            table.Clear();
            table.Merge(ds.Tables[table.TableName]);
            table.AcceptChanges();
        }

        //Update
        public bool UpdateData_IDSequences() { return UpdateData(dataSet.IDSequences); }
        public bool UpdateData_Ports() { return UpdateData(dataSet.Ports); }
        public bool UpdateData_Devices() { return UpdateData(dataSet.Devices); }
        public bool UpdateData_Folders() { return UpdateData(dataSet.Folders); }
        public bool UpdateData_DataItemsRoot() { return UpdateData(dataSet.DataItemsRoot); }
        public bool UpdateData_DataItems() { return UpdateData(dataSet.DataItems); }
        public bool UpdateData_Conversions() { return UpdateData(dataSet.Conversions); }
        public bool UpdateData_SimulatoinSignals() { return UpdateData(dataSet.SimulationSignals); }
        public bool UpdateData_LimitAlarmDefinitions() { return UpdateData(dataSet.LimitAlarmDefinitions); }
        public bool UpdateData_DigitalAlarmDefinitions() { return UpdateData(dataSet.DigitalAlarmDefinitions); }
        public bool UpdateData_DeviceParameters() { return UpdateData(dataSet.DeviceParameters); }
        public bool UpdateData_Template1FoldersRoot() { return UpdateData(dataSet.Template1FoldersRoot); }
        public bool UpdateData_Template2FoldersRoot() { return UpdateData(dataSet.Template2FoldersRoot); }
        public bool UpdateData_Template1Folders() { return UpdateData(dataSet.Template1Folders); }
        public bool UpdateData_Template2Folders() { return UpdateData(dataSet.Template2Folders); }
        public bool UpdateData_Template1DataItemsRoot() { return UpdateData(dataSet.Template1DataItemsRoot); }
        public bool UpdateData_Template2DataItemsRoot() { return UpdateData(dataSet.Template2DataItemsRoot); }
        public bool UpdateData_Template1DataItems() { return UpdateData(dataSet.Template1DataItems); }
        public bool UpdateData_Template2DataItems() { return UpdateData(dataSet.Template2DataItems); }

        //Load
        public void LoadData_Devices() { LoadData(dataSet.Devices); }
        public void LoadData_Folders() { LoadData(dataSet.Folders); }
        public void LoadData_DataItemsRoot() { LoadData(dataSet.DataItemsRoot); }
        public void LoadData_DataItems() { LoadData(dataSet.DataItems); }
        public void LoadData_Template1Folders() { LoadData(dataSet.Template1Folders); }
        public void LoadData_Template2Folders() { LoadData(dataSet.Template2Folders); }
        public void LoadData_Template1DataItemsRoot() { LoadData(dataSet.Template1DataItemsRoot); }
        public void LoadData_Template2DataItemsRoot() { LoadData(dataSet.Template2DataItemsRoot); }
        public void LoadData_Template1DataItems() { LoadData(dataSet.Template1DataItems); }
        public void LoadData_Template2DataItems() { LoadData(dataSet.Template2DataItems); }

        //Text of the stored codes; each GetIndex_ turns the text back into the code
        private static readonly string[] s_strParityScheme = { "None", "Odd", "Even" };
        private static readonly string[] s_strStopBits = { "1", "1,5", "2" };
        private static readonly int[] s_iLocationType = { (int)DataItemLocationTypeEnum.Coil, (int)DataItemLocationTypeEnum.Discrete, (int)DataItemLocationTypeEnum.Input, (int)DataItemLocationTypeEnum.Holding };
        private static readonly string[] s_strLocationType = { "0xxxx Coil", "1xxxx Input", "3xxxx Input registers", "4xxxx Holding registers" };
        private static readonly int[] s_iModbusType = { (int)DataItemModbusTypeEnum.Bool, (int)DataItemModbusTypeEnum.Int16, (int)DataItemModbusTypeEnum.Int32, (int)DataItemModbusTypeEnum.UInt16, (int)DataItemModbusTypeEnum.UInt32, (int)DataItemModbusTypeEnum.Float, (int)DataItemModbusTypeEnum.String };
        private static readonly string[] s_strModbusType = { "BOOL", "INT", "DINT", "UINT", "UDINT", "REAL", "STRING" };
        private static readonly string[] s_strConversionsType = { "None (make float)", "Linear", "Square root" };
        private static readonly string[] s_strConversionsClamp = { "None", "Clamp on Engineering Unit", "As Specified Value" };
        private static readonly string[] s_strSimulationType = { "Read Count", "Write Count", "Random", "Ramp", "Sine", "Square", "Triangle", "Step" };

        public string GetString_YesNo(bool b) { return b ? "Yes" : "No"; }
        public static bool GetIndex_YesNo(string s)
        {
            return string.Compare(s, "Yes", true) == 0 || string.Compare(s, "True", true) == 0;
        }

        public string GetString_ParityScheme(int i) { return s_strParityScheme[i]; }
        public static int GetIndex_ParityScheme(string s) { return Array.IndexOf(s_strParityScheme, s); }

        public string GetString_StopBits(int i) { return s_strStopBits[i]; }

        /// <summary>
        /// The text names the Modbus area alone; modbusType does not change it.
        /// </summary>
        public string GetString_LocationType(int locationType, int modbusType)
        {
            return s_strLocationType[Array.IndexOf(s_iLocationType, locationType)];
        }
        public static int GetIndex_LocationType(string s) { return s_iLocationType[Array.IndexOf(s_strLocationType, s)]; }

        public string GetString_ModbusType(int modbusType) { return s_strModbusType[Array.IndexOf(s_iModbusType, modbusType)]; }
        public static int GetIndex_ModbusType(string s) { return s_iModbusType[Array.IndexOf(s_strModbusType, s)]; }

        public string GetString_AlarmValue(bool b) { return b ? "True (1)" : "False (0)"; }
        public static bool GetIndex_AlarmValue(string s)
        {
            return s == "True (1)" || s == "1" || string.Compare(s, "True", true) == 0;
        }

        public static string GetString_ConversionsType(int t) { return s_strConversionsType[t]; }
        public static int GetIndex_ConversionsType(string s) { return Array.IndexOf(s_strConversionsType, s); }

        public static string GetString_ConversionsClamp(int c) { return s_strConversionsClamp[c]; }
        public static int GetIndex_ConversionsClamp(string s) { return Array.IndexOf(s_strConversionsClamp, s); }

        public static string GetString_SimulationType(int t) { return s_strSimulationType[t]; }
        public static int GetIndex_SimulationType(string s) { return Array.IndexOf(s_strSimulationType, s); }

        //PLC registers
        /// <summary>
        /// The type combo: 0 word (16 bits, INT), 1 double word (32 bits, DINT), 2 bit (BOOL).
        /// </summary>
        private static readonly string[] s_strDataType = { "Word (16 bits)", "Double Word (32 bits)", "Bit" };
        private static readonly int[] s_iDataTypeModbus = { (int)DataItemModbusTypeEnum.Int16, (int)DataItemModbusTypeEnum.Int32, (int)DataItemModbusTypeEnum.Bool };
        /// <summary>
        /// The register combo: 0-5 are bit registers (Input Discrete, Output Relay, Internal Relay,
        /// Step Relay, Timer Discrete, Counter Discrete), 6-10 are word registers (Timer Register,
        /// Counter Register, Data Register R, Data Register D, File Register).
        /// </summary>
        private static readonly string[] s_strRegister = { "X", "Y", "M", "S", "T", "C", "TMR", "CTR", "R", "D", "F" };
        private const int RegisterBlock = 4096;

        public static void SetCbx_SupportDateType(ref ComboBox cbxType)
        {
            cbxType.Items.Clear();
            cbxType.Items.AddRange(s_strDataType);
        }

        /// <summary>
        /// A bit lists the six bit registers only; a word or double word lists all eleven, the bit
        /// registers then being read 8 bits at a time. The register chosen stays chosen when it
        /// is still listed.
        /// </summary>
        public static void SetCbx_FatekRegisterType(int typeIndex, ref ComboBox cbxRegister)
        {
            int iSelected = cbxRegister.SelectedIndex;
            int iCount = (typeIndex == 2) ? 6 : s_strRegister.Length;
            cbxRegister.Items.Clear();
            for (int i = 0; i < iCount; i++)
                cbxRegister.Items.Add(s_strRegister[i]);
            cbxRegister.SelectedIndex = (iSelected >= 0 && iSelected < iCount) ? iSelected : 0;
        }

        /// <summary>
        /// Register index r owns the Modbus addresses from r * 4096 (the File Register from 40960
        /// on): StartingAddress = r * 4096 + address. A bit reads discrete inputs for X and coils
        /// otherwise; a word or double word reads input registers for X and holding registers
        /// otherwise.
        /// </summary>
        public static void GetRalmerioLocationInfo(int registerIndex, int typeIndex, int address, out int locationType, out int startingAddress, out int modbusType)
        {
            modbusType = s_iDataTypeModbus[typeIndex];
            if (typeIndex == 2)
                locationType = (int)((registerIndex == 0) ? DataItemLocationTypeEnum.Discrete : DataItemLocationTypeEnum.Coil);
            else
                locationType = (int)((registerIndex == 0) ? DataItemLocationTypeEnum.Input : DataItemLocationTypeEnum.Holding);
            startingAddress = registerIndex * RegisterBlock + address;
        }

        /// <summary>
        /// The inverse of GetRalmerioLocationInfo: the register comes from the address block, the
        /// type from modbusType (-1 for a type the combo does not list).
        /// </summary>
        public static void GetRalmerioRegisterInfo(int locationType, int startingAddress, int modbusType, out int registerIndex, out int typeIndex, out int address)
        {
            typeIndex = Array.IndexOf(s_iDataTypeModbus, modbusType);
            registerIndex = Math.Min(startingAddress / RegisterBlock, s_strRegister.Length - 1);
            address = startingAddress - registerIndex * RegisterBlock;
        }
    }
}

namespace Ralmerio.CompOPC.DataSetOPCTableAdapters
{
    /// <summary>
    /// The namespace is imported (FormMain.CsvExport.cs) and aliased (FormDataItems.Import.cs), but no adapter
    /// is used: CompMDB reads and writes the file itself.
    /// </summary>
    internal class _NamespaceAnchor { }
}
