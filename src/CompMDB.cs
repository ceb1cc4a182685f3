// Data-layer skeleton: the API surface that src/ needs from the missing maker libraries, mapped by compiling
// the sources against placeholder types; every member below is used at least once unless marked "assumed".
// Signatures only: bodies are placeholders. The sources spell the namespaces both Fatek.* and Ralmerio.*;
// they are one thing, spelled Ralmerio.* (DESIGN.md §2). Where the data set is generated from an .xsd, its tables
// below only show which members the callers need.
using System; using System.Data; using System.Windows.Forms;
namespace Ralmerio.CompOPC
{
    public enum DataItemLocationTypeEnum { Coil = 0, Discrete = 1, Input = 3, Holding = 4 }   // = literals 0,1,3,4 in FormDataItems.4.cs
    public enum DataItemModbusTypeEnum { Bool = 1, Int16 = 3, Int32 = 4, UInt16 = 7, UInt32 = 8, Float = 10, String = 16 } // = literals in FormDataItems.4.cs
    public enum ConversionsType { None, Linear, SquareRoot }            // values not pinned by callers (0,1,2 natural)
    public enum ConversionsClamp { None, ClampOnEU, AsSpecifiedValue }  // idem
    public static class ITMConfUtil   // used only in FormDeleting.cs (imports only Ralmerio.CompOPC); values = tree/list ImageIndex
    {
        public enum ItemConfLibRefRalmerioUniversal { ItemConfPortSetting = 1, ItemConfDevice = 3, ItemConfBranch = 4, ItemConfData = 6,
            ItemConfValueConv = 11, ItemConfSimuSignals = 13, ItemConfTemplate1Branch = 15, ItemConfTemplate2Branch = 16,
            ItemConfTemplate1Parameters = 17, ItemConfTemplate2Parameters = 19, ItemConfParameter = 32, ItemConfLimitAlarm = 35, ItemConfDigitalAlarm = 36 }
    }
    public class CompMDB
    {
        public CompMDB() { }
        public DataSetOPC dataSet;                       // field or get-only property; never assigned by callers
        public string PathDatabase { get { throw null; } }
        public bool SetConnection(string path, string dbGuid, string serverGuid, string password) { throw null; }
        public int GetSequenceNum(string seqName) { throw null; }
        public void AddSequenceNum(string seqName) { }    // FormSimulations.cs:1013 passes the misspelt key "$SimulatoinSignals" (a slip to mend there)
        public bool UpdateData_IDSequences() { throw null; } // result never used
        public bool UpdateData_Ports() { throw null; }
        public bool UpdateData_Devices() { throw null; }
        public bool UpdateData_Folders() { throw null; }
        public bool UpdateData_DataItemsRoot() { throw null; }
        public bool UpdateData_DataItems() { throw null; }
        public bool UpdateData_Conversions() { throw null; }
        public bool UpdateData_SimulatoinSignals() { throw null; }
        public bool UpdateData_LimitAlarmDefinitions() { throw null; }
        public bool UpdateData_DigitalAlarmDefinitions() { throw null; }
        public bool UpdateData_DeviceParameters() { throw null; }
        public bool UpdateData_Template1FoldersRoot() { throw null; }
        public bool UpdateData_Template2FoldersRoot() { throw null; }
        public bool UpdateData_Template1Folders() { throw null; }
        public bool UpdateData_Template2Folders() { throw null; }
        public bool UpdateData_Template1DataItemsRoot() { throw null; }
        public bool UpdateData_Template2DataItemsRoot() { throw null; }
        public bool UpdateData_Template1DataItems() { throw null; }
        public bool UpdateData_Template2DataItems() { throw null; }
        // LoadData_*: return value never used
        public void LoadData_Devices() { }
        public void LoadData_Folders() { }
        public void LoadData_DataItemsRoot() { }
        public void LoadData_DataItems() { }
        public void LoadData_Template1Folders() { }
        public void LoadData_Template2Folders() { }
        public void LoadData_Template1DataItemsRoot() { }
        public void LoadData_Template2DataItemsRoot() { }
        public void LoadData_Template1DataItems() { }
        public void LoadData_Template2DataItems() { }
        public string GetString_YesNo(bool b) { throw null; }              // instance!
        public string GetString_ParityScheme(int i) { throw null; }
        public string GetString_StopBits(int i) { throw null; }
        public string GetString_LocationType(int locationType, int modbusType) { throw null; }
        public string GetString_ModbusType(int modbusType) { throw null; }
        public string GetString_AlarmValue(bool b) { throw null; }
        public static string GetString_ConversionsType(int t) { throw null; }
        public static string GetString_ConversionsClamp(int c) { throw null; }
        public static string GetString_SimulationType(int t) { throw null; }
        public static bool GetIndex_YesNo(string s) { throw null; }
        public static int GetIndex_ParityScheme(string s) { throw null; }
        public static int GetIndex_LocationType(string s) { throw null; }
        public static int GetIndex_ModbusType(string s) { throw null; }
        public static bool GetIndex_AlarmValue(string s) { throw null; }
        public static int GetIndex_ConversionsType(string s) { throw null; }
        public static int GetIndex_ConversionsClamp(string s) { throw null; }
        public static int GetIndex_SimulationType(string s) { throw null; }
        public static void GetFatekLocationInfo(int registerIndex, int typeIndex, int address, out int locationType, out int startingAddress, out int modbusType) { throw null; }
        public static void GetRalmerioLocationInfo(int registerIndex, int typeIndex, int address, out int locationType, out int startingAddress, out int modbusType) { throw null; } // same as GetFatekLocationInfo
        public static void SetCbx_SupportDateType(ref ComboBox cbxType) { }
        public static void SetCbx_FatekRegisterType(int typeIndex, ref ComboBox cbxRegister) { }
    }
    public partial class DataSetOPC : DataSet
    {
        public PortsDataTable Ports { get { throw null; } }
        public DevicesDataTable Devices { get { throw null; } }
        public FoldersDataTable Folders { get { throw null; } }
        public DataItemsRootDataTable DataItemsRoot { get { throw null; } }
        public DataItemsDataTable DataItems { get { throw null; } }
        public Template1DataItemsRootDataTable Template1DataItemsRoot { get { throw null; } }
        public Template1DataItemsDataTable Template1DataItems { get { throw null; } }
        public Template2DataItemsRootDataTable Template2DataItemsRoot { get { throw null; } }
        public Template2DataItemsDataTable Template2DataItems { get { throw null; } }
        public ConversionsDataTable Conversions { get { throw null; } }
        public SimulationSignalsDataTable SimulationSignals { get { throw null; } }
        public LimitAlarmDefinitionsDataTable LimitAlarmDefinitions { get { throw null; } }
        public DigitalAlarmDefinitionsDataTable DigitalAlarmDefinitions { get { throw null; } }
        public IDSequencesDataTable IDSequences { get { throw null; } }
        public Template1FoldersRootDataTable Template1FoldersRoot { get { throw null; } }
        public Template2FoldersRootDataTable Template2FoldersRoot { get { throw null; } }
        public Template1FoldersDataTable Template1Folders { get { throw null; } }
        public Template2FoldersDataTable Template2Folders { get { throw null; } }
        public DeviceParametersDataTable DeviceParameters { get { throw null; } }
        public partial class PortsDataTable : TypedTableBase<PortsRow> { public PortsRow this[int index] { get { return (PortsRow)Rows[index]; } } public PortsRow NewPortsRow() { return (PortsRow)NewRow(); } public void AddPortsRow(PortsRow row) { Rows.Add(row); } public PortsRow FindByID(int ID) { throw null; } }
        public partial class PortsRow : DataRow { internal PortsRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public bool Simulate { get; set; } public int TransmissionMode { get; set; } public string FileName { get; set; } public int BaudRate { get; set; } public int ByteSize { get; set; } public bool OutxCtsFlow { get; set; } public bool ParityChecking { get; set; } public int ParityScheme { get; set; } public int RtsControl { get; set; } public int StopBits { get; set; } }
        public partial class DevicesDataTable : TypedTableBase<DevicesRow> { public DevicesRow this[int index] { get { return (DevicesRow)Rows[index]; } } public DevicesRow NewDevicesRow() { return (DevicesRow)NewRow(); } public void AddDevicesRow(DevicesRow row) { Rows.Add(row); } public DevicesRow FindByID(int ID) { throw null; } }
        public partial class DevicesRow : DataRow { internal DevicesRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public bool Simulate { get; set; } public int Address { get; set; } /*assumed*/public int Type { get; set; } /*assumed*/public int Parameters { get; set; } public int ReadTimeout { get; set; } public int WriteTimeout { get; set; } public int TimeoutsToSuspend { get; set; } public int SuspendPeriod { get; set; } /*assumed*/public int MaxMergeBits { get; set; } /*assumed*/public int MaxMergeWords { get; set; } public bool UseTemplateSimple { get; set; } public int TemplateIDSimple { get; set; } public bool UseTemplateParam { get; set; } public int TemplateIDParam { get; set; } /*assumed*/public int StartingAddressBase { get; set; } }
        public partial class FoldersDataTable : TypedTableBase<FoldersRow> { public FoldersRow this[int index] { get { return (FoldersRow)Rows[index]; } } public FoldersRow NewFoldersRow() { return (FoldersRow)NewRow(); } public void AddFoldersRow(FoldersRow row) { Rows.Add(row); } public FoldersRow FindByID(int ID) { throw null; } public int Count { get { return Rows.Count; } } }
        public partial class FoldersRow : DataRow { internal FoldersRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public int RecursiveParentID { get; set; } public bool IsRecursiveParentIDNull() { throw null; } public void SetRecursiveParentIDNull() { } public string Name { get; set; } public int Sequence { get; set; } public bool Simulate { get; set; } public bool UseTemplateSimple { get; set; } public int TemplateIDSimple { get; set; } public void SetTemplateIDSimpleNull() { } public bool UseTemplateParam { get; set; } public int TemplateIDParam { get; set; } public void SetTemplateIDParamNull() { } public int StartingAddressBase { get; set; } }
        public partial class DataItemsRootDataTable : TypedTableBase<DataItemsRootRow> { public DataItemsRootRow this[int index] { get { return (DataItemsRootRow)Rows[index]; } } public DataItemsRootRow NewDataItemsRootRow() { return (DataItemsRootRow)NewRow(); } public void AddDataItemsRootRow(DataItemsRootRow row) { Rows.Add(row); } public DataItemsRootRow FindByID(int ID) { throw null; } }
        // Shared by the 6 data-item row classes only to keep this skeleton short (callers never name it). Is*Null are used on
        // DataItemsRoot/DataItems only; Set*Null on all six. Column order = IdxCol_DataItems (StartingAddress[Offset] at 27).
        public abstract class DataItemRowBase : DataRow { protected DataItemRowBase(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public bool Monitor { get; set; } public bool Simulate { get; set; } public int SimulationSignal { get; set; } public bool IsSimulationSignalNull() { throw null; } public void SetSimulationSignalNull() { } public bool Vector { get; set; } public int VectorLowerBound { get; set; } public int VectorNumElements { get; set; } public bool Manual { get; set; } public string ManualValue { get; set; } public void SetManualValueNull() { } public bool UseConversion { get; set; } public int Conversion { get; set; } public bool IsConversionNull() { throw null; } public void SetConversionNull() { } public string EUUnits { get; set; } public void SetEUUnitsNull() { } public string Description { get; set; } public bool IsDescriptionNull() { throw null; } public void SetDescriptionNull() { } public string CloseLabel { get; set; } public void SetCloseLabelNull() { } public string OpenLabel { get; set; } public void SetOpenLabelNull() { } public string DefDisplay { get; set; } public void SetDefDisplayNull() { } public int FgColor { get; set; } public int BkColor { get; set; } public bool Blink { get; set; } public string BMPFile { get; set; } public void SetBMPFileNull() { } public string SoundFile { get; set; } public void SetSoundFileNull() { } public string HTMLFile { get; set; } public void SetHTMLFileNull() { } public string AVIFile { get; set; } public void SetAVIFileNull() { } public int LocationType { get; set; } public bool BitField { get; set; } public int BitNumber { get; set; } public int BitCount { get; set; } public int ModbusType { get; set; } public int DataLength { get; set; } public bool GenerateAlarms { get; set; } public string MessagePrefix { get; set; } public bool IsMessagePrefixNull() { throw null; } public void SetMessagePrefixNull() { } public int DigitalAlarmDefinition { get; set; } public bool IsDigitalAlarmDefinitionNull() { throw null; } public void SetDigitalAlarmDefinitionNull() { } public int LimitAlarmDefinition { get; set; } public bool IsLimitAlarmDefinitionNull() { throw null; } public void SetLimitAlarmDefinitionNull() { } }
        public partial class DataItemsRootRow : DataItemRowBase { internal DataItemsRootRow(DataRowBuilder rb) : base(rb) { } public int StartingAddress { get; set; } }
        public partial class DataItemsDataTable : TypedTableBase<DataItemsRow> { public DataItemsRow this[int index] { get { return (DataItemsRow)Rows[index]; } } public DataItemsRow NewDataItemsRow() { return (DataItemsRow)NewRow(); } public void AddDataItemsRow(DataItemsRow row) { Rows.Add(row); } public DataItemsRow FindByID(int ID) { throw null; } }
        public partial class DataItemsRow : DataItemRowBase { internal DataItemsRow(DataRowBuilder rb) : base(rb) { } public int StartingAddress { get; set; } }
        public partial class Template1DataItemsRootDataTable : TypedTableBase<Template1DataItemsRootRow> { public Template1DataItemsRootRow this[int index] { get { return (Template1DataItemsRootRow)Rows[index]; } } public Template1DataItemsRootRow NewTemplate1DataItemsRootRow() { return (Template1DataItemsRootRow)NewRow(); } public void AddTemplate1DataItemsRootRow(Template1DataItemsRootRow row) { Rows.Add(row); } public Template1DataItemsRootRow FindByID(int ID) { throw null; } }
        public partial class Template1DataItemsRootRow : DataItemRowBase { internal Template1DataItemsRootRow(DataRowBuilder rb) : base(rb) { } public int StartingAddress { get; set; } }
        public partial class Template1DataItemsDataTable : TypedTableBase<Template1DataItemsRow> { public Template1DataItemsRow this[int index] { get { return (Template1DataItemsRow)Rows[index]; } } public Template1DataItemsRow NewTemplate1DataItemsRow() { return (Template1DataItemsRow)NewRow(); } public void AddTemplate1DataItemsRow(Template1DataItemsRow row) { Rows.Add(row); } public Template1DataItemsRow FindByID(int ID) { throw null; } }
        public partial class Template1DataItemsRow : DataItemRowBase { internal Template1DataItemsRow(DataRowBuilder rb) : base(rb) { } public int StartingAddress { get; set; } }
        public partial class Template2DataItemsRootDataTable : TypedTableBase<Template2DataItemsRootRow> { public Template2DataItemsRootRow this[int index] { get { return (Template2DataItemsRootRow)Rows[index]; } } public Template2DataItemsRootRow NewTemplate2DataItemsRootRow() { return (Template2DataItemsRootRow)NewRow(); } public void AddTemplate2DataItemsRootRow(Template2DataItemsRootRow row) { Rows.Add(row); } public Template2DataItemsRootRow FindByID(int ID) { throw null; } }
        public partial class Template2DataItemsRootRow : DataItemRowBase { internal Template2DataItemsRootRow(DataRowBuilder rb) : base(rb) { } public int StartingAddressOffset { get; set; } }
        public partial class Template2DataItemsDataTable : TypedTableBase<Template2DataItemsRow> { public Template2DataItemsRow this[int index] { get { return (Template2DataItemsRow)Rows[index]; } } public Template2DataItemsRow NewTemplate2DataItemsRow() { return (Template2DataItemsRow)NewRow(); } public void AddTemplate2DataItemsRow(Template2DataItemsRow row) { Rows.Add(row); } public Template2DataItemsRow FindByID(int ID) { throw null; } }
        public partial class Template2DataItemsRow : DataItemRowBase { internal Template2DataItemsRow(DataRowBuilder rb) : base(rb) { } public int StartingAddressOffset { get; set; } }
        public partial class ConversionsDataTable : TypedTableBase<ConversionsRow> { public ConversionsRow this[int index] { get { return (ConversionsRow)Rows[index]; } } public ConversionsRow NewConversionsRow() { return (ConversionsRow)NewRow(); } public void AddConversionsRow(ConversionsRow row) { Rows.Add(row); } public ConversionsRow FindByID(int ID) { throw null; } }
        public partial class ConversionsRow : DataRow { internal ConversionsRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public int Type { get; set; } public double LowEU { get; set; } public double HighEU { get; set; } public double LowIR { get; set; } public double HighIR { get; set; } public int Clamping { get; set; } public double LowClamp { get; set; } public double HighClamp { get; set; } }
        public partial class SimulationSignalsDataTable : TypedTableBase<SimulationSignalsRow> { public SimulationSignalsRow this[int index] { get { return (SimulationSignalsRow)Rows[index]; } } public SimulationSignalsRow NewSimulationSignalsRow() { return (SimulationSignalsRow)NewRow(); } public void AddSimulationSignalsRow(SimulationSignalsRow row) { Rows.Add(row); } public SimulationSignalsRow FindByID(int ID) { throw null; } }
        public partial class SimulationSignalsRow : DataRow { internal SimulationSignalsRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public int Type { get; set; } public double Amplitude { get; set; } public int NumSteps { get; set; } public double Period { get; set; } public double Phase { get; set; } public double Position { get; set; } public double Ratio { get; set; } }
        public partial class LimitAlarmDefinitionsDataTable : TypedTableBase<LimitAlarmDefinitionsRow> { public LimitAlarmDefinitionsRow this[int index] { get { return (LimitAlarmDefinitionsRow)Rows[index]; } } public LimitAlarmDefinitionsRow NewLimitAlarmDefinitionsRow() { return (LimitAlarmDefinitionsRow)NewRow(); } public void AddLimitAlarmDefinitionsRow(LimitAlarmDefinitionsRow row) { Rows.Add(row); } public LimitAlarmDefinitionsRow FindByID(int ID) { throw null; } }
        public partial class LimitAlarmDefinitionsRow : DataRow { internal LimitAlarmDefinitionsRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } /*assumed*/public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public double UpdateRate { get; set; } public double Deadband { get; set; } public bool HiHiEnable { get; set; } public double HiHiValue { get; set; } public int HiHiSeverity { get; set; } public bool HiHiAckRequired { get; set; } public string HiHiMessageBody { get; set; } public bool HiEnable { get; set; } public double HiValue { get; set; } public int HiSeverity { get; set; } public bool HiAckRequired { get; set; } public string HiMessageBody { get; set; } public bool LoEnable { get; set; } public double LoValue { get; set; } public int LoSeverity { get; set; } public bool LoAckRequired { get; set; } public string LoMessageBody { get; set; } public bool LoLoEnable { get; set; } public double LoLoValue { get; set; } public int LoLoSeverity { get; set; } public bool LoLoAckRequired { get; set; } public string LoLoMessageBody { get; set; } public bool ReturnToNormalEnable { get; set; } public string ReturnToNormalMessageBody { get; set; } }
        public partial class DigitalAlarmDefinitionsDataTable : TypedTableBase<DigitalAlarmDefinitionsRow> { public DigitalAlarmDefinitionsRow this[int index] { get { return (DigitalAlarmDefinitionsRow)Rows[index]; } } public DigitalAlarmDefinitionsRow NewDigitalAlarmDefinitionsRow() { return (DigitalAlarmDefinitionsRow)NewRow(); } public void AddDigitalAlarmDefinitionsRow(DigitalAlarmDefinitionsRow row) { Rows.Add(row); } public DigitalAlarmDefinitionsRow FindByID(int ID) { throw null; } }
        public partial class DigitalAlarmDefinitionsRow : DataRow { internal DigitalAlarmDefinitionsRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public bool Enable { get; set; } public double UpdateRate { get; set; } public bool AlarmValue { get; set; } public string MessageBody { get; set; } public int Severity { get; set; } public bool AckRequired { get; set; } public bool ReturnToNormalEnable { get; set; } public string ReturnToNormalMessageBody { get; set; } }
        public partial class IDSequencesDataTable : TypedTableBase<IDSequencesRow> { public IDSequencesRow this[int index] { get { return (IDSequencesRow)Rows[index]; } } public IDSequencesRow NewIDSequencesRow() { return (IDSequencesRow)NewRow(); } public void AddIDSequencesRow(IDSequencesRow row) { Rows.Add(row); } public IDSequencesRow FindBySeqName(string SeqName) { throw null; } }
        public partial class IDSequencesRow : DataRow { internal IDSequencesRow(DataRowBuilder rb) : base(rb) { }
            /*assumed*/public string SeqName { get; set; } public int ID { get; set; } }
        public partial class Template1FoldersRootDataTable : TypedTableBase<Template1FoldersRootRow> { public Template1FoldersRootRow this[int index] { get { return (Template1FoldersRootRow)Rows[index]; } } public Template1FoldersRootRow NewTemplate1FoldersRootRow() { return (Template1FoldersRootRow)NewRow(); } public void AddTemplate1FoldersRootRow(Template1FoldersRootRow row) { Rows.Add(row); } public Template1FoldersRootRow FindByID(int ID) { throw null; } }
        public partial class Template1FoldersRootRow : DataRow { internal Template1FoldersRootRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public string Description { get; set; } public bool IsDescriptionNull() { throw null; } public void SetDescriptionNull() { } }
        public partial class Template2FoldersRootDataTable : TypedTableBase<Template2FoldersRootRow> { public Template2FoldersRootRow this[int index] { get { return (Template2FoldersRootRow)Rows[index]; } } public Template2FoldersRootRow NewTemplate2FoldersRootRow() { return (Template2FoldersRootRow)NewRow(); } public void AddTemplate2FoldersRootRow(Template2FoldersRootRow row) { Rows.Add(row); } public Template2FoldersRootRow FindByID(int ID) { throw null; } }
        public partial class Template2FoldersRootRow : DataRow { internal Template2FoldersRootRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public string Description { get; set; } public bool IsDescriptionNull() { throw null; } public void SetDescriptionNull() { } }
        public partial class Template1FoldersDataTable : TypedTableBase<Template1FoldersRow> { public Template1FoldersRow this[int index] { get { return (Template1FoldersRow)Rows[index]; } } public Template1FoldersRow NewTemplate1FoldersRow() { return (Template1FoldersRow)NewRow(); } public void AddTemplate1FoldersRow(Template1FoldersRow row) { Rows.Add(row); } public Template1FoldersRow FindByID(int ID) { throw null; } }
        public partial class Template1FoldersRow : DataRow { internal Template1FoldersRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public int RecursiveParentID { get; set; } public bool IsRecursiveParentIDNull() { throw null; } public void SetRecursiveParentIDNull() { } public string Name { get; set; } public int Sequence { get; set; } public bool Simulate { get; set; } }
        public partial class Template2FoldersDataTable : TypedTableBase<Template2FoldersRow> { public Template2FoldersRow this[int index] { get { return (Template2FoldersRow)Rows[index]; } } public Template2FoldersRow NewTemplate2FoldersRow() { return (Template2FoldersRow)NewRow(); } public void AddTemplate2FoldersRow(Template2FoldersRow row) { Rows.Add(row); } public Template2FoldersRow FindByID(int ID) { throw null; } }
        public partial class Template2FoldersRow : DataRow { internal Template2FoldersRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } public int ParentID { get; set; } public int RecursiveParentID { get; set; } public bool IsRecursiveParentIDNull() { throw null; } public void SetRecursiveParentIDNull() { } public string Name { get; set; } public int Sequence { get; set; } public bool Simulate { get; set; } }
        public partial class DeviceParametersDataTable : TypedTableBase<DeviceParametersRow> { public DeviceParametersRow this[int index] { get { return (DeviceParametersRow)Rows[index]; } } public DeviceParametersRow NewDeviceParametersRow() { return (DeviceParametersRow)NewRow(); } public void AddDeviceParametersRow(DeviceParametersRow row) { Rows.Add(row); } public DeviceParametersRow FindByID(int ID) { throw null; } }
        public partial class DeviceParametersRow : DataRow { internal DeviceParametersRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get; set; } /*assumed*/public int ParentID { get; set; } public string Name { get; set; } public int Sequence { get; set; } public int ReadCoilStatus_MaxCoils { get; set; } public int ReadInputStatus_MaxInputs { get; set; } public int ReadHoldingRegisters_MaxRegisters { get; set; } public int ReadInputRegisters_MaxRegisters { get; set; } public int ForceMultipleCoils_MaxCoils { get; set; } public int LoadMultipleRegisters_MaxRegisters { get; set; } public bool SwapBits { get; set; } public bool WordSwap { get; set; } }
    }
}
namespace Ralmerio.CompOPC.DataSetOPCTableAdapters { internal class _NamespaceAnchor { } } // imported (FormMain.6.cs, FormDataItems.5.cs alias) but no type used
