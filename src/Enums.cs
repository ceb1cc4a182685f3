/*
 * Declares the program's shared constants: positions of the top-level tree branches, tree image
 * positions, message severities, a parameterless ribbon-update callback type, data-item branch
 * kinds, and column positions for port, device, folder and data-item rows.
 */
using System;

namespace IxviRa
{
    /// <summary>
    /// Positions of the four top-level tree branches, numbered from 0 in the order listed.
    /// </summary>
    public enum Idx_TreeView { AddrSpace = 0, Conversions = 1, SimulationSingals = 2, AlarmDefinitions =3 };
    /// <summary>
    /// Values run without gaps from 0 to 38; UIclass.ImageIndexList repeats four of them (3, 4, 5,
    /// 23), so renumbering here means changing that enum too.
    /// </summary>
    public enum ImgList_TreeView
    {
        Default = 0, Ports = 1, AddrSpaceRoot = 2, Devices = 3, FolderClose = 4, FolderOpen = 5,
        AIOChOff = 6, AIOChOn = 7, DIOChOff = 8, DIOChOn = 9, ConversionsRoot = 10, Conversions = 11,
        SimulationRoot = 12, Simulation = 13, TemplatesRoot = 14, Template1FoldersRoot = 15,
        Template2FoldersRoot = 16, Template1FolderClose = 17, Template1FolderOpen = 18,
        Template2FolderClose = 19, Template2FolderOpen = 20, NewPort = 21, NewDevice = 22, NewFolder = 23, NewDataItem = 24,
        NewConversion = 25, NewSimulationSignal = 26, NewTemplate1Root = 27, NewTemplate2Root = 28, NewTemplate1Folder = 29,
        NewTemplate2Folder = 30, DeviceParametersRoot = 31, DeviceParameters = 32, NewDeviceParameters = 33, 
        AlarmRoot = 34, AlarmLimit = 35, AlarmDigital = 36, NewAlarmLimit = 37, NewAlarmDigital = 38
    };
    /// <summary>
    /// Severities are ordered from 0 to 2, with Success lowest.
    /// </summary>
    public enum TypeOfMessage { Success = 0, Warning = 1, Error = 2 };
    public delegate void UpdateRibbonEventHandler();
    /// <summary>
    /// Each even value names a root kind, and the odd value after it names that root's items, for
    /// the plain list and both template lists.
    /// </summary>
    public enum DataItemsType { DataItemsRoot = 0, DataItems = 1, Template1DataItemsRoot = 2,
        Template1DataItems = 3, Template2DataItemsRoot = 4, Template2DataItems = 5 };
    //欄座標
    public enum IdxCol_Ports : byte
    {
        /// <summary>
        /// Each member is the column position of that field in a port row, and the byte base type
        /// limits positions to 0 through 255.
        /// </summary>
        ID = 0, ParentID = 1, Name = 2, Sequence = 3, Simulate = 4, TransmissionMode = 5, FileName = 6,
        BaudRate = 7, ByteSize = 8, OutxCtsFlow = 9, ParityChecking = 10, ParityScheme = 11, RtsControl = 12, StopBits = 13,
        /// <summary>
        /// Unknown takes 255, the largest byte value, well past the last real column 13, so it
        /// cannot collide with a real column.
        /// </summary>
        Unknown = 0xFF
    }
    public enum IdxCol_Devices : byte
    {
        /// <summary>
        /// Device columns run from 0 to 18, and ID, ParentID, Name, Sequence and Simulate hold
        /// positions 0 to 4, the same as for ports.
        /// </summary>
        ID = 0, ParentID = 1, Name = 2, Sequence = 3, Simulate = 4, Address = 5, Type = 6, Parameters = 7, ReadTimeout = 8,
        WriteTimeout = 9, TimeoutsToSuspend = 10, SuspendPeriod = 11, MaxMergeBits = 12, MaxMergeWords = 13,
        UseTemplateSimple = 14, TemplateIDSimple = 15, UseTemplateParam = 16, TemplateIDParam = 17, 
        StartingAddressBase=18,Unknown = 0xFF
    }
    public enum IdxCol_Folders : byte
    {
        /// <summary>
        /// Folders put RecursiveParentID at 2, so Name and every later shared field sit one
        /// position higher than in the port and device layouts.
        /// </summary>
        ID = 0, ParentID = 1, RecursiveParentID = 2, Name = 3, Sequence = 4, Simulate = 5, UseTemplateSimple = 6,
        TemplateIDSimple = 7, UseTemplateParam = 8, TemplateIDParam = 9,StartingAddressBase = 10,Unknown = 0xFF
    }
    public enum IdxCol_DataItems : byte
    {
        /// <summary>
        /// Data items put Monitor at 4 ahead of Simulate, so Simulate is column 5 here rather than
        /// 4 as for ports and devices.
        /// </summary>
        ID = 0, ParentID = 1, Name = 2, Sequence = 3, Monitor = 4, Simulate = 5, SimulationSignal = 6, Vector = 7,
        VectorLowerBound = 8, VectorNumElements = 9, Manual = 10, ManualValue = 11, UseConversion = 12,
        Conversion = 13, EUUnits = 14, Description = 15, CloseLabel = 16, OpenLabel = 17, DefDisplay = 18,
        FgColor = 19, BkColor = 20, Blink = 21, BMPFile = 22, SoundFile = 23, HTMLFile = 24, AVIFile = 25, 
        LocationType = 26, StartingAddress = 27, BitField = 28, BitNumber = 29, BitCount = 30, ModbusType = 31, 
        DataLength = 32, GenerateAlarms = 33, MessagePrefix = 34, 
        DigitalAlarmDefinition = 35, LimitAlarmDefinition = 36,
        /// <summary>
        /// 255 again marks no column; the last real data-item column is 36.
        /// </summary>
        Unknown = 0xFF
    }
}
