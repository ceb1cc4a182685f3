/*
 * Writes one configuration table from the shared m_compMDB.dataSet as comma-separated text to a
 * writer the caller supplies. The caller's caption text picks the table. Each branch writes a
 * header line, then one line per table row. The first cell of each line is an item location path.
 * For devices, folders and data items, that path is built by following ParentID links through
 * Folders, Devices and Ports with DataTable.Select. Other ID columns are turned into the names of
 * the rows they point to, and coded values become text through the CompMDB helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.IO;

using System.Net.Sockets;

using Microsoft.Win32;
using System.ServiceProcess;
using System.Management;


using Ralmerio;
using Ralmerio.CompOPC;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC.DataSetOPCTableAdapters;

namespace IxviRa
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// senderText is compared with exact, case-sensitive string equality against each caption
        /// in turn. A caption that matches no branch writes nothing and raises nothing. The writer
        /// is neither flushed nor closed here, so the caller keeps ownership of the stream and must
        /// close it after this returns. Every branch builds its header and its rows with
        /// AddStringMark. Only the last cell of each line passes false, so any new column must go
        /// before that last call or must take over the false flag.
        /// </summary>
        private void rbtnCsvExportFcns(StreamWriter srcWriter, string senderText)
        {
            // An exception ends the export where it occurs. The catch below passes it on to the
            // caller, which reports the failure; rows already written stay in the stream.
            try
            {
                // Conversions are not nested under anything, so every line gets the same constant
                // location cell ahead of the nine data cells.
                if (senderText == "Data Conversions")
                {
                    DataSetOPC.ConversionsDataTable conversionsDataTable = m_compMDB.dataSet.Conversions;

                    // There are ten header cells: the location plus the nine cells built for each
                    // row below. Their order must stay the same as the row cells, or the columns
                    // in the file will shift under the wrong headings.
                    string stringTempTitle = AddStringMark("Item Location", true) + AddStringMark("Name", true) + AddStringMark("Type", true) + AddStringMark("Low EU", true) + AddStringMark("High EU", true) + AddStringMark("Low IR", true) + AddStringMark("High IR", true) + AddStringMark("Clamping", true) + AddStringMark("Low Clamp", true) + AddStringMark("High Clamp", false);
                    srcWriter.WriteLine(stringTempTitle);

                    // Rows are written in the table's own index order. An empty table still
                    // produces the header line, followed by no rows.
                    for (int rowCnt = 0; rowCnt < conversionsDataTable.Rows.Count; rowCnt++)
                    {
                        DataSetOPC.ConversionsRow conversionsRow = (DataSetOPC.ConversionsRow)conversionsDataTable.Rows[rowCnt];

                        string itemLocation = AddStringMark(@"\\Data Conversions", true);
                        // Type and Clamping are stored as codes and are turned into text by the
                        // static CompMDB helpers. The four EU/IR limits and the two clamp values
                        // are written with their default ToString formatting.
                        string rowCells = AddStringMark(conversionsRow.Name, true) + AddStringMark(CompMDB.GetString_ConversionsType(conversionsRow.Type), true) + AddStringMark(conversionsRow.LowEU.ToString(),true) + AddStringMark(conversionsRow.HighEU.ToString(),true) + AddStringMark(conversionsRow.LowIR.ToString(),true) + AddStringMark(conversionsRow.HighIR.ToString(),true) + AddStringMark(CompMDB.GetString_ConversionsClamp(conversionsRow.Clamping), true) + AddStringMark(conversionsRow.LowClamp.ToString(),true) + AddStringMark(conversionsRow.HighClamp.ToString(),false);
                        
                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Simulation Signals")
                {
                    DataSetOPC.SimulationSignalsDataTable simulationSignalDataTable = m_compMDB.dataSet.SimulationSignals;

                    // There are nine header cells: the location plus the eight cells of each
                    // signal row. "Number of steps" is filled from NumSteps.
                    string stringTempTitle = AddStringMark("Item Location", true) + AddStringMark("Name", true) + AddStringMark("Type", true) + AddStringMark("Amplitude", true) + AddStringMark("Number of steps", true) + AddStringMark("Period", true) + AddStringMark("Phase", true) + AddStringMark("Position", true) + AddStringMark("Ratio", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < simulationSignalDataTable.Rows.Count; rowCnt++)
                    {
                        DataSetOPC.SimulationSignalsRow simulationSignalRow = (DataSetOPC.SimulationSignalsRow)simulationSignalDataTable.Rows[rowCnt];

                        // Simulation signals also hang from a single fixed location, so the cell
                        // does not depend on the row.
                        string itemLocation = AddStringMark(@"\\Simulation Signals", true);
                        // The signal Type code is turned into text by
                        // CompMDB.GetString_SimulationType. The numeric parameters are written as
                        // plain ToString values in header order.
                        string rowCells = AddStringMark(simulationSignalRow.Name, true) + AddStringMark(CompMDB.GetString_SimulationType(simulationSignalRow.Type), true) + AddStringMark(simulationSignalRow.Amplitude.ToString(), true) + AddStringMark(simulationSignalRow.NumSteps.ToString(), true) + AddStringMark(simulationSignalRow.Period.ToString(), true) + AddStringMark(simulationSignalRow.Phase.ToString(), true) + AddStringMark(simulationSignalRow.Position.ToString(), true) + AddStringMark(simulationSignalRow.Ratio.ToString(), false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Limit Alarms")
                {
                    DataSetOPC.LimitAlarmDefinitionsDataTable limitAlarmDataTable = m_compMDB.dataSet.LimitAlarmDefinitions;

                    // There are twenty-six header cells. After the four threshold values and the
                    // four enable flags, the message body and severity columns alternate for each
                    // level, in the order HiHi, Hi, Lo, LoLo. The row built below follows the same
                    // alternation, so the two lists must be edited together.
                    string stringTempTitle = AddStringMark("Item Location", true) + AddStringMark("Name", true) + AddStringMark("Deadband", true) + AddStringMark("Update rate (ms)", true) + AddStringMark("HiHi Val.", true) + AddStringMark("Hi Val.", true) + AddStringMark("Lo Val.", true) + AddStringMark("LoLo Val.", true) + AddStringMark("HiHi Enable", true) + AddStringMark("Hi Enable", true) + AddStringMark("Lo Enable", true) + AddStringMark("LoLo Enable", true) + AddStringMark("HiHi message body", true) + AddStringMark("HiHi Severity", true) + AddStringMark("Hi message body", true) + AddStringMark("Hi Severity", true) + AddStringMark("Lo message body", true) + AddStringMark("Lo Severity", true) + AddStringMark("LoLo message body", true) + AddStringMark("LoLo Severity", true) + AddStringMark("HiHi Req. Ack.", true) + AddStringMark("Hi Req. Ack.", true) + AddStringMark("Lo Req. Ack.", true) + AddStringMark("LoLo Req. Ack.", true) + AddStringMark("RTN Enable", true) + AddStringMark("RTN Message body", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < limitAlarmDataTable.Rows.Count; rowCnt++)
                    {
                        DataSetOPC.LimitAlarmDefinitionsRow limitAlarmRow = (DataSetOPC.LimitAlarmDefinitionsRow)limitAlarmDataTable.Rows[rowCnt];

                        // Limit and digital alarm rows share this location text. Only the table
                        // being exported tells them apart.
                        string itemLocation = AddStringMark(@"\\Alarm Definitions", true);
                        // UpdateRate is multiplied by 1000 to match the "(ms)" header. For
                        // example, a stored 0.25 is written as "250". Every other field is written
                        // through ToString in the same order as the header. The 25 cells here plus
                        // the location make the 26 header columns.
                        string rowCells = AddStringMark(limitAlarmRow.Name, true) + AddStringMark(limitAlarmRow.Deadband.ToString(), true) + AddStringMark(Convert.ToString(limitAlarmRow.UpdateRate * 1000d), true) + AddStringMark(limitAlarmRow.HiHiValue.ToString(), true) + AddStringMark(limitAlarmRow.HiValue.ToString(), true) + AddStringMark(limitAlarmRow.LoValue.ToString(), true) + AddStringMark(limitAlarmRow.LoLoValue.ToString(), true) + AddStringMark(limitAlarmRow.HiHiEnable.ToString(), true) + AddStringMark(limitAlarmRow.HiEnable.ToString(), true) + AddStringMark(limitAlarmRow.LoEnable.ToString(), true) + AddStringMark(limitAlarmRow.LoLoEnable.ToString(), true) + AddStringMark(limitAlarmRow.HiHiMessageBody.ToString(), true) + AddStringMark(limitAlarmRow.HiHiSeverity.ToString(), true) + AddStringMark(limitAlarmRow.HiMessageBody.ToString(), true) + AddStringMark(limitAlarmRow.HiSeverity.ToString(), true) + AddStringMark(limitAlarmRow.LoMessageBody.ToString(), true) + AddStringMark(limitAlarmRow.LoSeverity.ToString(), true) + AddStringMark(limitAlarmRow.LoLoMessageBody.ToString(), true) + AddStringMark(limitAlarmRow.LoLoSeverity.ToString(), true) + AddStringMark(limitAlarmRow.HiHiAckRequired.ToString(), true) + AddStringMark(limitAlarmRow.HiAckRequired.ToString(), true) + AddStringMark(limitAlarmRow.LoAckRequired.ToString(), true) + AddStringMark(limitAlarmRow.LoLoAckRequired.ToString(), true) + AddStringMark(limitAlarmRow.ReturnToNormalEnable.ToString(), true) + AddStringMark(limitAlarmRow.ReturnToNormalMessageBody.ToString(), false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Digital Alarms")
                {
                    DataSetOPC.DigitalAlarmDefinitionsDataTable DigitalAlarmDataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;

                    // There are ten header cells: the location plus nine row cells. "Dig. Value"
                    // and "Text" are filled from AlarmValue and MessageBody.
                    string stringTempTitle = AddStringMark("Item Location", true) + AddStringMark("Name", true) + AddStringMark("Enable", true) + AddStringMark("Update rate (ms)", true) + AddStringMark("Dig. Value", true) + AddStringMark("Text", true) + AddStringMark("Severity", true) + AddStringMark("Req. Ack.", true) + AddStringMark("RTN Enable", true) + AddStringMark("RTN Message body", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < DigitalAlarmDataTable.Rows.Count; rowCnt++)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsRow DigitalAlarmRow = (DataSetOPC.DigitalAlarmDefinitionsRow)DigitalAlarmDataTable.Rows[rowCnt];

                        // This uses the same location text as the limit alarm branch.
                        string itemLocation = AddStringMark(@"\\Alarm Definitions", true);
                        // UpdateRate gets the same ×1000 scaling as the limit alarms, so 2 becomes
                        // "2000". AlarmValue is turned into text by the instance helper
                        // m_compMDB.GetString_AlarmValue, not by a static CompMDB method.
                        string rowCells = AddStringMark(DigitalAlarmRow.Name, true) + AddStringMark(DigitalAlarmRow.Enable.ToString(), true) + AddStringMark(Convert.ToString(DigitalAlarmRow.UpdateRate * 1000d), true) + AddStringMark(m_compMDB.GetString_AlarmValue(DigitalAlarmRow.AlarmValue), true) + AddStringMark(DigitalAlarmRow.MessageBody.ToString(), true) + AddStringMark(DigitalAlarmRow.Severity.ToString(), true) + AddStringMark(DigitalAlarmRow.AckRequired.ToString(), true) + AddStringMark(DigitalAlarmRow.ReturnToNormalEnable.ToString(), true) + AddStringMark(DigitalAlarmRow.ReturnToNormalMessageBody.ToString(), false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Ports")
                {
                    DataSetOPC.PortsDataTable portDataTable = m_compMDB.dataSet.Ports;

                    // There are nine header cells: the location plus eight row cells.
                    string stringTempTitle = AddStringMark("Item Location (Serial)", true) + AddStringMark("Name", true) + AddStringMark("Simulate", true) + AddStringMark("File Name", true) + AddStringMark("Baud Rate", true) + AddStringMark("Byte Size", true) + AddStringMark("Parity Checking", true) + AddStringMark("Parity Scheme", true) + AddStringMark("Stop Bits", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < portDataTable.Rows.Count; rowCnt++)
                    {
                        DataSetOPC.PortsRow portRow = (DataSetOPC.PortsRow)portDataTable.Rows[rowCnt];

                        // Ports are the top level of the serial tree, so their location is only
                        // the root path with no parent name added.
                        string itemLocation = AddStringMark(@"\\Fatek Space", true);
                        // Simulate and ParityChecking are written as yes/no text and ParityScheme
                        // as its text name. FileName is written exactly as stored.
                        string rowCells = AddStringMark(portRow.Name, true) + AddStringMark(m_compMDB.GetString_YesNo(portRow.Simulate), true) + AddStringMark(portRow.FileName, true) + AddStringMark(portRow.BaudRate.ToString(), true) + AddStringMark(portRow.ByteSize.ToString(), true) + AddStringMark(m_compMDB.GetString_YesNo(portRow.ParityChecking), true) + AddStringMark(m_compMDB.GetString_ParityScheme(portRow.ParityScheme), true) + AddStringMark(portRow.StopBits.ToString(), false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Devices")
                {
                    DataSetOPC.DevicesDataTable deviceDatatable = m_compMDB.dataSet.Devices;

                    // There are eleven header cells: the location plus ten row cells. The last
                    // three of these, Delay, IP and Port, are not read from the device row.
                    string stringTempTitle = AddStringMark("Item Location (Serial)", true) + AddStringMark("Name", true) + AddStringMark("Simulate", true) + AddStringMark("Station No.", true) + AddStringMark("Read Timeout", true) + AddStringMark("Write Timeout", true) + AddStringMark("Timeouts to Suspend", true) + AddStringMark("Suspend Period", true) + AddStringMark("Delay", true) + AddStringMark("IP", true) + AddStringMark("Port", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < deviceDatatable.Rows.Count; rowCnt++)
                    {
                        // This root-only location is kept when the device's parent port cannot be
                        // found.
                        string itemLocation = AddStringMark(@"\\Fatek Space", true);

                        DataSetOPC.DevicesRow deviceRow = (DataSetOPC.DevicesRow)deviceDatatable.Rows[rowCnt];

                        DataSetOPC.PortsDataTable tmpPortsDataTable = m_compMDB.dataSet.Ports;
                        DataRow[] tmpDataRow = tmpPortsDataTable.Select("ID = '" + deviceRow.ParentID.ToString() + "'");

                        if (tmpDataRow.Length > 0)
                        {
                            DataSetOPC.PortsRow tmpPortsRow = (DataSetOPC.PortsRow)tmpDataRow[0];
                            // The path is built with a verbatim string, so each separator written
                            // to the file is two backslash characters. For example, a parent port
                            // named P1 gives the root text followed by two backslashes and P1.
                            itemLocation = AddStringMark(@"\\Fatek Space\\" + tmpPortsRow.Name,true);
                        }

                        // Station No. is taken from Address. The Delay, IP and Port cells are the
                        // same constant strings for every device, whatever the row holds.
                        string rowCells = AddStringMark(deviceRow.Name, true) + AddStringMark(m_compMDB.GetString_YesNo(deviceRow.Simulate), true) + AddStringMark(deviceRow.Address.ToString(), true) + AddStringMark(deviceRow.ReadTimeout.ToString(), true) + AddStringMark(deviceRow.WriteTimeout.ToString(), true) + AddStringMark(deviceRow.TimeoutsToSuspend.ToString(), true) + AddStringMark(deviceRow.SuspendPeriod.ToString(), true) + AddStringMark("0", true) + AddStringMark("192.168.0.168", true) + AddStringMark("52", false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Folders")
                {
                    DataSetOPC.FoldersDataTable folderDataTable = m_compMDB.dataSet.Folders;
                    // A folder's ParentID is looked up in Devices, so this branch needs both
                    // tables.
                    DataSetOPC.DevicesDataTable deviceDatatable = m_compMDB.dataSet.Devices;

                    // There are three header cells: location, Name and Simulate.
                    string stringTempTitle = AddStringMark("Item Location (Serial)", true) + AddStringMark("Name", true) + AddStringMark("Simulate", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < folderDataTable.Rows.Count; rowCnt++)
                    {
                        // This root-only location is written when the folder's device or that
                        // device's port is missing. In that case the nested folder path is dropped
                        // too.
                        string itemLocation = AddStringMark(@"\\Fatek Space", true);

                        DataSetOPC.FoldersRow folderRow = (DataSetOPC.FoldersRow)folderDataTable.Rows[rowCnt];

                        // This stays empty for a folder with no recursive parent. Such a folder's
                        // path then ends at the device name.
                        string itemLocationRecursive = "";

                        if (!folderRow.IsRecursiveParentIDNull())
                        {
                            itemLocationRecursive = GetFolder_RecursiveParent(false, folderRow, "");
                        }

                        // The folder's ParentID is resolved against Devices. The device's ParentID
                        // is then resolved against Ports, so the path is built from the port down
                        // to the device.
                        DataRow[] tmpDataRow = deviceDatatable.Select("ID = '" + folderRow.ParentID.ToString() + "'");

                        if (tmpDataRow.Length > 0)
                        {
                            DataSetOPC.DevicesRow tmpDeviceRow = (DataSetOPC.DevicesRow)tmpDataRow[0];
                            
                            DataSetOPC.PortsDataTable tmpPortsDataTable = m_compMDB.dataSet.Ports;
                            DataRow[] tmpDataRowTwo = tmpPortsDataTable.Select("ID = '" + tmpDeviceRow.ParentID.ToString() + "'");

                            if (tmpDataRowTwo.Length > 0)
                            {
                                DataSetOPC.PortsRow tmpPortsRow = (DataSetOPC.PortsRow)tmpDataRowTwo[0];
                                // With port P1 and device D1, the cell holds the root, then P1,
                                // then D1, each separated by a doubled backslash, followed by
                                // whatever the recursive lookup returned.
                                itemLocation = AddStringMark(@"\\Fatek Space\\" + tmpPortsRow.Name + @"\\" + tmpDeviceRow.Name + itemLocationRecursive,true);
                            }
                        }
                            
                        // Folders export only their name and simulate flag. The flag is written as
                        // yes/no text.
                        string rowCells = AddStringMark(folderRow.Name, true) + AddStringMark(m_compMDB.GetString_YesNo(folderRow.Simulate), false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
                else if (senderText == "Data Items")
                {
                    DataSetOPC.DataItemsDataTable dataItemDataTable = m_compMDB.dataSet.DataItems;
                    // DataItems rows sit under a folder, while DataItemsRoot rows sit directly
                    // under a device. Both are written below the same header, with all DataItems
                    // rows first.
                    DataSetOPC.DataItemsRootDataTable dataItemsRootDataTable = m_compMDB.dataSet.DataItemsRoot;

                    // There are fourteen header cells: the location plus thirteen row cells. "Data
                    // Type" is filled from ModbusType, and "Location Type" is filled from
                    // LocationType combined with ModbusType.
                    string stringTempTitle = AddStringMark("Item Location (Serial)", true) + AddStringMark("Name", true) + AddStringMark("Simulate", true) + AddStringMark("Simulation Signal", true) + AddStringMark("Location Type", true) + AddStringMark("Starting Address", true) + AddStringMark("Data Type", true) + AddStringMark("Use Conversion", true) + AddStringMark("Conversion", true) + AddStringMark("Message Prefix", true) + AddStringMark("Generate Alarms", true) + AddStringMark("Limit Alarm Def.", true) + AddStringMark("Digital Alarm Def.", true) + AddStringMark("Description", false);
                    srcWriter.WriteLine(stringTempTitle);

                    for (int rowCnt = 0; rowCnt < dataItemDataTable.Rows.Count; rowCnt++)
                    {
                        // This root-only location is kept when any step of the item → folder →
                        // device → port chain fails to resolve.
                        string itemLocation = AddStringMark(@"\\Fatek Space", true);

                        DataSetOPC.DataItemsRow dataItemRow = (DataSetOPC.DataItemsRow)dataItemDataTable.Rows[rowCnt];

                        DataSetOPC.FoldersDataTable tmpFoldersDataTable = m_compMDB.dataSet.Folders;
                        DataSetOPC.DevicesDataTable tmpDevicesDataTable = m_compMDB.dataSet.Devices;

                        // A data item's ParentID is looked up in Folders, and only the first
                        // matching folder is used.
                        DataRow[] tmpDataRow = tmpFoldersDataTable.Select("ID = '" + dataItemRow.ParentID.ToString() + "'");

                        if (tmpDataRow.Length > 0)
                        {
                            DataSetOPC.FoldersRow tmpFolderRow = (DataSetOPC.FoldersRow)tmpDataRow[0];

                            string itemLocationRecursive = "";
                            // Unlike the folder branch, this call passes true and is made even
                            // when the folder has no recursive parent. The result is still used
                            // only if both the device and the port below are found.
                            itemLocationRecursive = GetFolder_RecursiveParent(true, tmpFolderRow, "");

                            // The folder's ParentID then leads to a device, and the device's
                            // ParentID leads to a port, as in the folder branch.
                            DataRow[] tmpDataRowTwo = tmpDevicesDataTable.Select("ID = '" + tmpFolderRow.ParentID.ToString() + "'");

                            if (tmpDataRowTwo.Length > 0)
                            {
                                DataSetOPC.DevicesRow tmpDeviceRow = (DataSetOPC.DevicesRow)tmpDataRowTwo[0];

                                DataSetOPC.PortsDataTable tmpPortsDataTable = m_compMDB.dataSet.Ports;
                                DataRow[] tmpDataRowThree = tmpPortsDataTable.Select("ID = '" + tmpDeviceRow.ParentID.ToString() + "'");

                                if (tmpDataRowThree.Length > 0)
                                {
                                    DataSetOPC.PortsRow tmpPortsRow = (DataSetOPC.PortsRow)tmpDataRowThree[0];
                                    // The item location is the path of its folder, not including
                                    // the item's own name. The item's name goes in the next cell.
                                    itemLocation = AddStringMark(@"\\Fatek Space\\" + tmpPortsRow.Name + @"\\" + tmpDeviceRow.Name + itemLocationRecursive,true);
                                }
                            }
                        }

                        // These are the same dataset tables on every pass. They are fetched here
                        // only so they can be used as lookup sources for the four named
                        // references.
                        DataSetOPC.SimulationSignalsDataTable tmpSimulationSignalsDataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.ConversionsDataTable tmpConversionsDataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.LimitAlarmDefinitionsDataTable tmpLimitAlarmDataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsDataTable tmpDigitalAlarmDataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;

                        // The item stores IDs for its simulation signal, conversion and alarm
                        // definitions, but the file shows their names. A null ID or an ID with no
                        // matching row gives an empty cell.
                        string tmpSimulatioSignal = "";
                        if (!dataItemRow.IsSimulationSignalNull())
                        {
                            // The signal ID is quoted into the filter, and the first match
                            // supplies the name.
                            DataRow[] tmpSimulationDataRow = tmpSimulationSignalsDataTable.Select("ID = '" + dataItemRow.SimulationSignal.ToString() + "'");
                            if (tmpSimulationDataRow.Length > 0)
                            {
                                DataSetOPC.SimulationSignalsRow tmpSimulationSignalRow = (DataSetOPC.SimulationSignalsRow)tmpSimulationDataRow[0];
                                tmpSimulatioSignal = tmpSimulationSignalRow.Name;
                            }
                        }

                        string tmpConversion = "";
                        if (!dataItemRow.IsConversionNull())
                        {
                            // The conversion ID is resolved the same way. The name is written even
                            // when UseConversion is off, because the two columns are exported
                            // separately.
                            DataRow[] tmpConversionDataRow = tmpConversionsDataTable.Select("ID = '" + dataItemRow.Conversion.ToString() + "'");
                            if (tmpConversionDataRow.Length > 0)
                            {
                                DataSetOPC.ConversionsRow tmpConversionRow = (DataSetOPC.ConversionsRow)tmpConversionDataRow[0];
                                tmpConversion = tmpConversionRow.Name;
                            }
                        }

                        string tmpLimitAlarm = "";
                        if (!dataItemRow.IsLimitAlarmDefinitionNull())
                        {
                            // The limit alarm ID is resolved to the definition's name. The alarm
                            // settings themselves are written only by the "Limit Alarms" export.
                            DataRow[] tmpLimitAlarmDataRow = tmpLimitAlarmDataTable.Select("ID = '" + dataItemRow.LimitAlarmDefinition.ToString() + "'");
                            if (tmpLimitAlarmDataRow.Length > 0)
                            {
                                DataSetOPC.LimitAlarmDefinitionsRow tmpLimitAlarmRow = (DataSetOPC.LimitAlarmDefinitionsRow)tmpLimitAlarmDataRow[0];
                                tmpLimitAlarm = tmpLimitAlarmRow.Name;
                            }
                        }

                        string tmpDigitalAlarm = "";
                        if (!dataItemRow.IsDigitalAlarmDefinitionNull())
                        {
                            // The digital alarm definition is resolved the same way as the limit
                            // alarm.
                            DataRow[] tmpDigitalAlarmDataRow = tmpDigitalAlarmDataTable.Select("ID = '" + dataItemRow.DigitalAlarmDefinition.ToString() + "'");
                            if (tmpDigitalAlarmDataRow.Length > 0)
                            {
                                DataSetOPC.DigitalAlarmDefinitionsRow tmpDigitalAlarmRow = (DataSetOPC.DigitalAlarmDefinitionsRow)tmpDigitalAlarmDataRow[0];
                                tmpDigitalAlarm = tmpDigitalAlarmRow.Name;
                            }
                        }

                        string tmpMessagePrefix = "";
                        // Reading a null column through a typed DataSet property throws, so
                        // MessagePrefix is checked first and a null becomes an empty cell.
                        if (!dataItemRow.IsMessagePrefixNull())
                        {
                            tmpMessagePrefix = dataItemRow.MessagePrefix;
                        }

                        string tmpDescription = "";
                        // Description gets the same null guard as MessagePrefix.
                        if (!dataItemRow.IsDescriptionNull())
                        {
                            tmpDescription = dataItemRow.Description;
                        }

                        string rowCells = AddStringMark(dataItemRow.Name, true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.Simulate), true) + AddStringMark(tmpSimulatioSignal, true) + AddStringMark(m_compMDB.GetString_LocationType(dataItemRow.LocationType, dataItemRow.ModbusType), true) + AddStringMark(dataItemRow.StartingAddress.ToString(), true) + AddStringMark(m_compMDB.GetString_ModbusType(dataItemRow.ModbusType), true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.UseConversion), true) + AddStringMark(tmpConversion, true) + AddStringMark(tmpMessagePrefix, true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.GenerateAlarms), true) + AddStringMark(tmpLimitAlarm, true) + AddStringMark(tmpDigitalAlarm, true) + AddStringMark(tmpDescription, false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }

                    // Root items are written after the folder items and use the same columns.
                    // Their location path has no folder segment.
                    for (int rowCnt = 0; rowCnt < dataItemsRootDataTable.Rows.Count; rowCnt++)
                    {
                        string itemLocation = AddStringMark(@"\\Fatek Space", true);

                        DataSetOPC.DataItemsRootRow dataItemRow = (DataSetOPC.DataItemsRootRow)dataItemsRootDataTable.Rows[rowCnt];

                        DataSetOPC.DevicesDataTable tmpDevicesDataTable = m_compMDB.dataSet.Devices;

                        // A root item's ParentID points directly to a device, so the folder lookup
                        // and the recursive folder path are both skipped.
                        DataRow[] tmpDataRowTwo = tmpDevicesDataTable.Select("ID = '" + dataItemRow.ParentID.ToString() + "'");

                        if (tmpDataRowTwo.Length > 0)
                        {
                            DataSetOPC.DevicesRow tmpDeviceRow = (DataSetOPC.DevicesRow)tmpDataRowTwo[0];

                            DataSetOPC.PortsDataTable tmpPortsDataTable = m_compMDB.dataSet.Ports;
                            DataRow[] tmpDataRowThree = tmpPortsDataTable.Select("ID = '" + tmpDeviceRow.ParentID.ToString() + "'");

                            if (tmpDataRowThree.Length > 0)
                            {
                                DataSetOPC.PortsRow tmpPortsRow = (DataSetOPC.PortsRow)tmpDataRowThree[0];
                                // Here the path ends at the device name. With port P1 and device
                                // D1, that is the root, then P1, then D1.
                                itemLocation = AddStringMark(@"\\Fatek Space\\" + tmpPortsRow.Name + @"\\" + tmpDeviceRow.Name,true);
                            }
                        }

                        // From here on, the name lookups and the null guards repeat the
                        // folder-item loop exactly.
                        DataSetOPC.SimulationSignalsDataTable tmpSimulationSignalsDataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.ConversionsDataTable tmpConversionsDataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.LimitAlarmDefinitionsDataTable tmpLimitAlarmDataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsDataTable tmpDigitalAlarmDataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;

                        // Empty names stand for null or dangling references, just as in the first
                        // loop.
                        string tmpSimulatioSignal = "";
                        if (!dataItemRow.IsSimulationSignalNull())
                        {
                            DataRow[] tmpSimulationDataRow = tmpSimulationSignalsDataTable.Select("ID = '" + dataItemRow.SimulationSignal.ToString() + "'");
                            if (tmpSimulationDataRow.Length > 0)
                            {
                                DataSetOPC.SimulationSignalsRow tmpSimulationSignalRow = (DataSetOPC.SimulationSignalsRow)tmpSimulationDataRow[0];
                                tmpSimulatioSignal = tmpSimulationSignalRow.Name;
                            }
                        }

                        string tmpConversion = "";
                        if (!dataItemRow.IsConversionNull())
                        {
                            DataRow[] tmpConversionDataRow = tmpConversionsDataTable.Select("ID = '" + dataItemRow.Conversion.ToString() + "'");
                            if (tmpConversionDataRow.Length > 0)
                            {
                                DataSetOPC.ConversionsRow tmpConversionRow = (DataSetOPC.ConversionsRow)tmpConversionDataRow[0];
                                tmpConversion = tmpConversionRow.Name;
                            }
                        }

                        string tmpLimitAlarm = "";
                        if (!dataItemRow.IsLimitAlarmDefinitionNull())
                        {
                            DataRow[] tmpLimitAlarmDataRow = tmpLimitAlarmDataTable.Select("ID = '" + dataItemRow.LimitAlarmDefinition.ToString() + "'");
                            if (tmpLimitAlarmDataRow.Length > 0)
                            {
                                DataSetOPC.LimitAlarmDefinitionsRow tmpLimitAlarmRow = (DataSetOPC.LimitAlarmDefinitionsRow)tmpLimitAlarmDataRow[0];
                                tmpLimitAlarm = tmpLimitAlarmRow.Name;
                            }
                        }

                        string tmpDigitalAlarm = "";
                        if (!dataItemRow.IsDigitalAlarmDefinitionNull())
                        {
                            DataRow[] tmpDigitalAlarmDataRow = tmpDigitalAlarmDataTable.Select("ID = '" + dataItemRow.DigitalAlarmDefinition.ToString() + "'");
                            if (tmpDigitalAlarmDataRow.Length > 0)
                            {
                                DataSetOPC.DigitalAlarmDefinitionsRow tmpDigitalAlarmRow = (DataSetOPC.DigitalAlarmDefinitionsRow)tmpDigitalAlarmDataRow[0];
                                tmpDigitalAlarm = tmpDigitalAlarmRow.Name;
                            }
                        }

                        string tmpMessagePrefix = "";
                        // MessagePrefix and Description again fall back to empty text when null.
                        if (!dataItemRow.IsMessagePrefixNull())
                        {
                            tmpMessagePrefix = dataItemRow.MessagePrefix;
                        }

                        string tmpDescription = "";
                        if (!dataItemRow.IsDescriptionNull())
                        {
                            tmpDescription = dataItemRow.Description;
                        }

                        string rowCells = AddStringMark(dataItemRow.Name, true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.Simulate), true) + AddStringMark(tmpSimulatioSignal, true) + AddStringMark(m_compMDB.GetString_LocationType(dataItemRow.LocationType, dataItemRow.ModbusType), true) + AddStringMark(dataItemRow.StartingAddress.ToString(), true) + AddStringMark(m_compMDB.GetString_ModbusType(dataItemRow.ModbusType), true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.UseConversion), true) + AddStringMark(tmpConversion, true) + AddStringMark(tmpMessagePrefix, true) + AddStringMark(m_compMDB.GetString_YesNo(dataItemRow.GenerateAlarms), true) + AddStringMark(tmpLimitAlarm, true) + AddStringMark(tmpDigitalAlarm, true) + AddStringMark(tmpDescription, false);

                        srcWriter.WriteLine(itemLocation + rowCells);
                    }
                }
            }
            catch { throw; }
        }
    }
}
