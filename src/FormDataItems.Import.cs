/*
 * Turns one comma-separated import line into a data item row, and hosts the form's handlers that
 * keep the address and alarm controls matched to the chosen PLC type and register. NewOneByString
 * walks the path in the first field from port to device to folders. It finds each level by name,
 * creates it through FormPorts, FormDevices or FormFolders when missing, and carries the ID found
 * so far down to the next level. With no folder levels the item is added to DataItemsRoot under
 * the device, otherwise to DataItems under the deepest folder. Each new item takes its ID and
 * Sequence from IDSequences counters, which are saved before the row is stored.
 */
using DataSetTableAdapters = Ralmerio.CompOPC.DataSetOPCTableAdapters;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ralmerio.CompOPC;

namespace IxviRa
{
    public partial class FormDataItems : Form
    {
        /// <summary>
        /// Returns true only when every step succeeds; any rule failure or thrown exception gives
        /// false. compMDB's dataset gains rows for any missing port, device or folder, and those
        /// rows stay even if a later step returns false. bNetFormat selects a path with no port
        /// level, in which case the port named NewPort is used.
        /// </summary>
        public static bool NewOneByString(bool bNetFormat, String strParameters, ref CompMDB compMDB)
        {
            // Declared outside the try so that it keeps the ID of the last folder level while the
            // folder chain is walked; it starts at -1 for "no parent yet".
            int iParentID = -1;
            try
            {
                // Fields are split on every comma with no quoting. A description with a comma in
                // it is cut at that comma, because only index 13 is read and anything past it is
                // ignored.
                String[] arrayParameters = strParameters.Split(',');

                // Fewer than 14 fields is rejected before any row is touched, so a short line
                // leaves the dataset unchanged.
                if (arrayParameters.Length < 14)
                {
                    return false;
                }

                String strHierarchy = arrayParameters[0];
                String strName = arrayParameters[1];
                String strSimulate = arrayParameters[2];
                String strSimulationSignal = arrayParameters[3];
                String strLocationType = arrayParameters[4];
                String strStartingAddress = arrayParameters[5];
                String strModbusType = arrayParameters[6];
                String strUseConversion = arrayParameters[7];
                String strConversion = arrayParameters[8];
                String strMessagePrefix = arrayParameters[9];
                String strGenerateAlarms = arrayParameters[10];
                String strLimitAlarmDefinition = arrayParameters[11];
                String strDigitalAlarmDefinition = arrayParameters[12];
                String strDescription = arrayParameters[13];

                // iPortID starts at 1 but is always overwritten by the port search or creation
                // below. The level indexes stay -1 when the path has no such level.
                int iPortID = 1;
                int iPortLevel = -1;
                int iDeviceLevel = -1;
                bool bNewFolder = false;

                // The separator is a double backslash. RemoveEmptyEntries drops the empty piece
                // before the leading separator. For example, \\Fatek Space\\Port1\\Dev1\\F1 splits
                // into Fatek Space, Port1, Dev1, F1.
                String[] arrayHierarchy = strHierarchy.Split(new String[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);

                // In net format index 1 is the device and anything past it is a folder. \\Fatek
                // Space\\Dev1\\F1 gives device Dev1 and folder F1 under port NewPort.
                if (bNetFormat)
                {
                    if (arrayHierarchy.Length < 2) return false;
                    if (arrayHierarchy[0] != "Fatek Space") return false;
                    iDeviceLevel = 1;

                    if (arrayHierarchy.Length > 2) bNewFolder = true;
                }
                else
                {
                    // Without net format index 1 is the port and index 2 the device, so at least
                    // three parts are needed, and a fourth or later part turns on the folder
                    // branch.
                    if (arrayHierarchy.Length < 3) return false;
                    if (arrayHierarchy[0] != "Fatek Space") return false;
                    iPortLevel = 1;
                    iDeviceLevel = 2;
                    if (arrayHierarchy.Length > 3) bNewFolder = true;
                }

                bool bFound = false;
                string strPortName = "NewPort";
                if (iPortLevel > -1) strPortName = arrayHierarchy[iPortLevel];
                // Ports are matched by name alone, and the first match wins.
                for (int i = 0; i < compMDB.dataSet.Ports.Rows.Count; ++i)
                {
                    if (compMDB.dataSet.Ports[i].Name == strPortName)
                    {
                        iPortID = compMDB.dataSet.Ports[i].ID;
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // The new port is expected to be the last row of Ports; the name check after
                    // the call rejects the import if the last row has a different name.
                    if (!FormPorts.NewOneByString(FormPorts.DefaultNewString(strPortName), ref compMDB)) return false;
                    if (compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].Name == strPortName)
                    {
                        iPortID = compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].ID;
                    }
                    else return false;
                }

                // Devices are matched by name and by parent port, so the same device name under
                // two ports are separate devices.
                String strDeviceName = "NewDevice";
                int iOriginalDeviceID = -1;
                if (iDeviceLevel != -1) strDeviceName = arrayHierarchy[iDeviceLevel];
                bFound = false;
                for (int i = 0; i < compMDB.dataSet.Devices.Rows.Count; ++i)
                {
                    if (compMDB.dataSet.Devices[i].Name == strDeviceName &&
                        compMDB.dataSet.Devices[i].ParentID == iPortID)
                    {
                        // From here on iPortID holds the device ID, not the port ID;
                        // iOriginalDeviceID keeps the same value for the folder search and the
                        // item's ParentID.
                        iPortID = compMDB.dataSet.Devices[i].ID;
                        iOriginalDeviceID = iPortID;
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // The device creation string is built from the fixed root and the port name,
                    // NewPort in net format, and then handed to FormDevices.DefaultNewString with
                    // the device name.
                    String strPathDevice = "\\\\Fatek Space";
                    if (iPortLevel == -1) strPathDevice += "\\\\NewPort";
                    else strPathDevice += "\\\\" + arrayHierarchy[iPortLevel];
                    strPathDevice = FormDevices.DefaultNewString(strPathDevice, strDeviceName);
                    if (!FormDevices.NewOneByString(strPathDevice, ref compMDB)) return false;
                    // As with ports, the new device must be the last Devices row and carry the
                    // requested name, or the import fails.
                    if (compMDB.dataSet.Devices[compMDB.dataSet.Devices.Rows.Count - 1].Name == strDeviceName)
                    {
                        iPortID = compMDB.dataSet.Devices[compMDB.dataSet.Devices.Rows.Count - 1].ID;
                        iOriginalDeviceID = iPortID;
                    }
                    else return false;
                }

                // Stays -1 when there are no folder levels; otherwise it ends as the ID of the
                // deepest folder, which becomes the item's parent.
                int iFolderID = -1;
                if (bNewFolder)
                {
                    // Rebuilt path of the device, extended one level at a time inside the loop, so
                    // each folder creation string names the folders above it.
                    String strPathDevice = "\\\\Fatek Space";
                    if (iPortLevel == -1) strPathDevice += "\\\\NewPort";
                    else strPathDevice += "\\\\" + arrayHierarchy[iPortLevel];
                    strPathDevice += "\\\\" + strDeviceName;

                    iParentID = iOriginalDeviceID;
                    // The first folder sits one level below the device: index 2 in net format,
                    // index 3 otherwise.
                    int iFirstFolderLevel = iDeviceLevel + 1;
                    for (int i = iFirstFolderLevel; i < arrayHierarchy.Length; ++i)
                    {
                        bFound = false;
                        String strFolderName = arrayHierarchy[i];

                        for (int j = 0; j < compMDB.dataSet.Folders.Count; j++)
                        {
                            DataSetOPC.FoldersRow folderRow = compMDB.dataSet.Folders[j];

                            // A folder only counts if it belongs to this device and has the
                            // requested name; the check below then places it at the right depth.
                            if (iOriginalDeviceID == folderRow.ParentID && strFolderName == folderRow.Name)
                            {
                                // A top-level folder is one with a null RecursiveParentID; a
                                // deeper folder must point to the folder found or created one
                                // level up. This keeps two folders with the same name on different
                                // branches apart.
                                if ((i == iFirstFolderLevel && folderRow.IsRecursiveParentIDNull()) ||
                                    (!folderRow.IsRecursiveParentIDNull() && folderRow.RecursiveParentID == iParentID))
                                {
                                    bFound = true;
                                    iFolderID = folderRow.ID;
                                    iParentID = iFolderID;
                                    break;
                                }
                            }
                        }

                        if (!bFound)
                        {
                            // The creation string holds the path so far, this hierarchy level
                            // and the third field of the line. FormFolders.NewOneByString also
                            // gets the previous folder ID, -1 on the top level, and returns the
                            // new ID or a negative value on failure. The path names the port,
                            // NewPort in net format, so it is read as not in net format.
                            String strPortDevicesNewFolder = strPathDevice + "," +
                            arrayHierarchy[i] + "," +
                            arrayParameters[2];
                            iFolderID = FormFolders.NewOneByString(false, iFolderID, strPortDevicesNewFolder, ref compMDB);
                            // A negative ID stops the import with the folders created so far left
                            // in place.
                            if (iFolderID < 0) return false;
                            else
                            {
                                iParentID = iFolderID;
                            }
                        }
                        // Extended whether the folder was found or created, so the next level's
                        // creation string has the full path above it.
                        strPathDevice += "\\\\" + arrayHierarchy[i];
                    }
                }

                // Without folders the item goes into DataItemsRoot under the device. With folders
                // it goes into DataItems under the deepest folder, iFolderID.
                if (!bNewFolder)
                {
                    // check name dup.
                    // int ParentID, string Name
                    for (int i = 0; i < compMDB.dataSet.DataItemsRoot.Rows.Count; ++i)
                    {
                        // A second item with the same name under the same device is refused; the
                        // name comparison is case-sensitive.
                        if ((iOriginalDeviceID == compMDB.dataSet.DataItemsRoot[i].ParentID) &&
                            (strName == compMDB.dataSet.DataItemsRoot[i].Name))
                        {
                            return false;
                        }
                    }

                    // The IDSequences table is read here and its counters are advanced further
                    // down, before the new row is stored.
                    DataSetOPC.IDSequencesDataTable tempIDSequences = compMDB.dataSet.IDSequences;
                    DataSetOPC.DataItemsRootDataTable dataTable = compMDB.dataSet.DataItemsRoot;
                    DataSetOPC.DataItemsRootRow dataItemsRootRow = dataTable.NewDataItemsRootRow();
                    dataItemsRootRow.BeginEdit();
                    dataItemsRootRow.Name = strName;
                    if (strDescription.Length != 0) dataItemsRootRow.Description = strDescription;
                    else dataItemsRootRow.SetDescriptionNull();

                    int iLocationType = CompMDB.GetIndex_LocationType(strLocationType);
                    // A non-numeric starting address throws FormatException, which the outer catch
                    // turns into false before any ID counter is advanced.
                    int iStartingAddress = Convert.ToInt32(strStartingAddress);
                    int iModbusType = CompMDB.GetIndex_ModbusType(strModbusType);

                    dataItemsRootRow.StartingAddress = iStartingAddress;
                    dataItemsRootRow.LocationType = iLocationType;
                    dataItemsRootRow.ModbusType = iModbusType;

                    dataItemsRootRow.Simulate = CompMDB.GetIndex_YesNo(strSimulate);
                    if (strSimulationSignal.Length > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable tableSimulationSignals = compMDB.dataSet.SimulationSignals;
                        // Single quotes are doubled to escape them in the DataTable filter, so a
                        // name such as Tank's is searched as 'Tank''s'. Only the first match is
                        // used.
                        DataRow[] dataRowAry = tableSimulationSignals.Select("Name = '" + strSimulationSignal.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.SimulationSignalsRow simulationSignalsRow = (DataSetOPC.SimulationSignalsRow)dataRowAry[0];
                            dataItemsRootRow.SimulationSignal = simulationSignalsRow.ID;
                        }
                        else
                        {
                            // A name that matches no simulation signal is stored as null, not
                            // treated as an error; the conversion and alarm lookups below do the
                            // same.
                            dataItemsRootRow.SetSimulationSignalNull();
                        }
                    }
                    else
                    {
                        dataItemsRootRow.SetSimulationSignalNull();
                    }

                    // Manual mode is always off for imported items, so no manual value is kept.
                    dataItemsRootRow.Manual = false;
                    dataItemsRootRow.SetManualValueNull();

                    dataItemsRootRow.UseConversion = CompMDB.GetIndex_YesNo(strUseConversion);
                    if (strConversion.Length > 0)
                    {
                        DataSetOPC.ConversionsDataTable tableConversions = compMDB.dataSet.Conversions;
                        DataRow[] dataRowAry = tableConversions.Select("Name = '" + strConversion.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.ConversionsRow conversionRow = (DataSetOPC.ConversionsRow)dataRowAry[0];
                            dataItemsRootRow.Conversion = conversionRow.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetConversionNull();
                        }
                    }
                    else
                    {
                        dataItemsRootRow.SetConversionNull();
                    }

                    dataItemsRootRow.GenerateAlarms = CompMDB.GetIndex_YesNo(strGenerateAlarms);
                    if (strMessagePrefix.Length > 0)
                    {
                        dataItemsRootRow.MessagePrefix = strMessagePrefix;
                    }
                    else
                    {
                        dataItemsRootRow.SetMessagePrefixNull();
                    }

                    if (strLimitAlarmDefinition.Length > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable tableLimitAlarmDefinitions = compMDB.dataSet.LimitAlarmDefinitions;
                        DataRow[] dataRowAry = tableLimitAlarmDefinitions.Select("Name = '" + strLimitAlarmDefinition.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.LimitAlarmDefinitionsRow limitAlarmDefinitionsRow = (DataSetOPC.LimitAlarmDefinitionsRow)dataRowAry[0];
                            dataItemsRootRow.LimitAlarmDefinition = limitAlarmDefinitionsRow.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetLimitAlarmDefinitionNull();
                        }
                    }
                    else
                    {
                        dataItemsRootRow.SetLimitAlarmDefinitionNull();
                    }

                    if (strDigitalAlarmDefinition.Length > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable tableDigitalAlarmDefinitions = compMDB.dataSet.DigitalAlarmDefinitions;
                        DataRow[] dataRowAry = tableDigitalAlarmDefinitions.Select("Name = '" + strDigitalAlarmDefinition.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.DigitalAlarmDefinitionsRow digitalAlarmDefinitionsRow = (DataSetOPC.DigitalAlarmDefinitionsRow)dataRowAry[0];
                            dataItemsRootRow.DigitalAlarmDefinition = digitalAlarmDefinitionsRow.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetDigitalAlarmDefinitionNull();
                        }
                    }
                    else
                    {
                        dataItemsRootRow.SetDigitalAlarmDefinitionNull();
                    }

                    // The import line carries no bit, vector, display or media settings, so these
                    // fields get fixed defaults and the optional ones are set to null.
                    dataItemsRootRow.BitField = false;
                    dataItemsRootRow.BitNumber = 0;
                    dataItemsRootRow.BitCount = 1;

                    dataItemsRootRow.DataLength = 10;

                    dataItemsRootRow.Vector = false;
                    dataItemsRootRow.VectorNumElements = 20;
                    dataItemsRootRow.Monitor = false;
                    dataItemsRootRow.VectorLowerBound = 0;

                    dataItemsRootRow.SetEUUnitsNull();
                    dataItemsRootRow.SetCloseLabelNull();
                    dataItemsRootRow.SetOpenLabelNull();
                    dataItemsRootRow.SetDefDisplayNull();

                    dataItemsRootRow.FgColor = 0;
                    dataItemsRootRow.BkColor = 0;
                    dataItemsRootRow.Blink = false;
                    dataItemsRootRow.SetBMPFileNull();
                    dataItemsRootRow.SetSoundFileNull();
                    dataItemsRootRow.SetHTMLFileNull();
                    dataItemsRootRow.SetAVIFileNull();

                    // The SeqName row holds the next free ID. If it holds 57, the new row gets 57
                    // and the counter becomes 58. A missing sequence row makes FindBySeqName
                    // return null and the access throw, which the outer catch turns into false.
                    DataSetOPC.IDSequencesRow idRow = tempIDSequences.FindBySeqName("DataItemsRoot");
                    dataItemsRootRow.ID = idRow.ID;
                    idRow.ID = idRow.ID + 1;
                    dataItemsRootRow.ParentID = iOriginalDeviceID;
                    // Sequence comes from a separate counter under the same name with a leading $,
                    // advanced the same way as the ID.
                    DataSetOPC.IDSequencesRow sequencesRow = tempIDSequences.FindBySeqName("$DataItemsRoot");
                    dataItemsRootRow.Sequence = sequencesRow.ID;
                    sequencesRow.ID = sequencesRow.ID + 1;
                    // The advanced counters are saved before the item row is stored, so a failed
                    // store still uses up the two numbers.
                    compMDB.UpdateData_IDSequences();

                    dataItemsRootRow.EndEdit();
                    // The row is added to the table only after EndEdit, once every non-null field
                    // has been set.
                    dataTable.AddDataItemsRootRow(dataItemsRootRow);
                    // Only this branch reports a failed save to the user; the folder branch below
                    // returns false without a message.
                    if (!compMDB.UpdateData_DataItemsRoot())
                    {
                        String strMsg = "Failed to add new dataitem.";
                        String strTitle = "Error";
                        MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    // check name dup.
                    // int ParentID, string Name
                    for (int i = 0; i < compMDB.dataSet.DataItems.Rows.Count; ++i)
                    {
                        // Inside folders the duplicate check is per folder, so the same name may
                        // exist in another folder of the same device.
                        if ((iFolderID == compMDB.dataSet.DataItems[i].ParentID) &&
                            (strName == compMDB.dataSet.DataItems[i].Name))
                        {
                            return false;
                        }
                    }

                    // Fills the row exactly like the DataItemsRoot branch, except that it uses the
                    // DataItems tables and counters and takes the deepest folder as its parent.
                    DataSetOPC.IDSequencesDataTable tempIDSequences = compMDB.dataSet.IDSequences;
                    DataSetOPC.DataItemsDataTable dataTable = compMDB.dataSet.DataItems;
                    DataSetOPC.DataItemsRow dataItemsRow = dataTable.NewDataItemsRow();
                    dataItemsRow.BeginEdit();
                    dataItemsRow.Name = strName;
                    if (strDescription.Length != 0) dataItemsRow.Description = strDescription;
                    else dataItemsRow.SetDescriptionNull();

                    int iLocationType = CompMDB.GetIndex_LocationType(strLocationType);
                    int iStartingAddress = Convert.ToInt32(strStartingAddress);
                    int iModbusType = CompMDB.GetIndex_ModbusType(strModbusType);

                    dataItemsRow.StartingAddress = iStartingAddress;
                    dataItemsRow.LocationType = iLocationType;
                    dataItemsRow.ModbusType = iModbusType;

                    dataItemsRow.Simulate = CompMDB.GetIndex_YesNo(strSimulate);
                    if (strSimulationSignal.Length > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable tableSimulationSignals = compMDB.dataSet.SimulationSignals;
                        DataRow[] dataRowAry = tableSimulationSignals.Select("Name = '" + strSimulationSignal.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.SimulationSignalsRow simulationSignalsRow = (DataSetOPC.SimulationSignalsRow)dataRowAry[0];
                            dataItemsRow.SimulationSignal = simulationSignalsRow.ID;
                        }
                        else
                        {
                            dataItemsRow.SetSimulationSignalNull();
                        }
                    }
                    else
                    {
                        dataItemsRow.SetSimulationSignalNull();
                    }

                    dataItemsRow.Manual = false;
                    dataItemsRow.SetManualValueNull();

                    dataItemsRow.UseConversion = CompMDB.GetIndex_YesNo(strUseConversion);
                    if (strConversion.Length > 0)
                    {
                        DataSetOPC.ConversionsDataTable tableConversions = compMDB.dataSet.Conversions;
                        DataRow[] dataRowAry = tableConversions.Select("Name = '" + strConversion.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.ConversionsRow conversionRow = (DataSetOPC.ConversionsRow)dataRowAry[0];
                            dataItemsRow.Conversion = conversionRow.ID;
                        }
                        else
                        {
                            dataItemsRow.SetConversionNull();
                        }
                    }
                    else
                    {
                        dataItemsRow.SetConversionNull();
                    }

                    dataItemsRow.GenerateAlarms = CompMDB.GetIndex_YesNo(strGenerateAlarms);
                    if (strMessagePrefix.Length > 0)
                    {
                        dataItemsRow.MessagePrefix = strMessagePrefix;
                    }
                    else
                    {
                        dataItemsRow.SetMessagePrefixNull();
                    }

                    if (strLimitAlarmDefinition.Length > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable tableLimitAlarmDefinitions = compMDB.dataSet.LimitAlarmDefinitions;
                        DataRow[] dataRowAry = tableLimitAlarmDefinitions.Select("Name = '" + strLimitAlarmDefinition.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.LimitAlarmDefinitionsRow limitAlarmDefinitionsRow = (DataSetOPC.LimitAlarmDefinitionsRow)dataRowAry[0];
                            dataItemsRow.LimitAlarmDefinition = limitAlarmDefinitionsRow.ID;
                        }
                        else
                        {
                            dataItemsRow.SetLimitAlarmDefinitionNull();
                        }
                    }
                    else
                    {
                        dataItemsRow.SetLimitAlarmDefinitionNull();
                    }

                    if (strDigitalAlarmDefinition.Length > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable tableDigitalAlarmDefinitions = compMDB.dataSet.DigitalAlarmDefinitions;
                        DataRow[] dataRowAry = tableDigitalAlarmDefinitions.Select("Name = '" + strDigitalAlarmDefinition.Replace("'", "''") + "'");
                        if (dataRowAry.Length > 0)
                        {
                            DataSetOPC.DigitalAlarmDefinitionsRow digitalAlarmDefinitionsRow = (DataSetOPC.DigitalAlarmDefinitionsRow)dataRowAry[0];
                            dataItemsRow.DigitalAlarmDefinition = digitalAlarmDefinitionsRow.ID;
                        }
                        else
                        {
                            dataItemsRow.SetDigitalAlarmDefinitionNull();
                        }
                    }
                    else
                    {
                        dataItemsRow.SetDigitalAlarmDefinitionNull();
                    }

                    dataItemsRow.BitField = false;
                    dataItemsRow.BitNumber = 0;
                    dataItemsRow.BitCount = 1;

                    dataItemsRow.DataLength = 10;

                    dataItemsRow.Vector = false;
                    dataItemsRow.VectorNumElements = 20;
                    dataItemsRow.Monitor = false;
                    dataItemsRow.VectorLowerBound = 0;

                    dataItemsRow.SetEUUnitsNull();
                    dataItemsRow.SetCloseLabelNull();
                    dataItemsRow.SetOpenLabelNull();
                    dataItemsRow.SetDefDisplayNull();

                    dataItemsRow.FgColor = 0;
                    dataItemsRow.BkColor = 0;
                    dataItemsRow.Blink = false;
                    dataItemsRow.SetBMPFileNull();
                    dataItemsRow.SetSoundFileNull();
                    dataItemsRow.SetHTMLFileNull();
                    dataItemsRow.SetAVIFileNull();

                    // DataItems has its own pair of counters, DataItems and $DataItems,
                    // independent of the root item counters.
                    DataSetOPC.IDSequencesRow idRow = tempIDSequences.FindBySeqName("DataItems");
                    dataItemsRow.ID = idRow.ID;
                    idRow.ID = idRow.ID + 1;
                    dataItemsRow.ParentID = iFolderID;
                    DataSetOPC.IDSequencesRow sequencesRow = tempIDSequences.FindBySeqName("$DataItems");
                    dataItemsRow.Sequence = sequencesRow.ID;
                    sequencesRow.ID = sequencesRow.ID + 1;
                    compMDB.UpdateData_IDSequences();

                    dataItemsRow.EndEdit();
                    dataTable.AddDataItemsRow(dataItemsRow);
                    // A failed save returns false with no message, unlike the root branch.
                    if (!compMDB.UpdateData_DataItems()) return false;
                }
            }
            catch
            {
                // Any exception, from a bad number, a missing sequence row or a failing call, is
                // reported only as false.
                return false;
            }
            return true;
        }
        private void chbxBit_CheckedChanged(object sender, EventArgs e)
        {
            gbxBit.Enabled = chbxBit.Checked;
        }

        private void chbxVector_CheckedChanged(object sender, EventArgs e)
        {
            gbxVector.Enabled = chbxVector.Checked;
        }

        private void chbxAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one alarm combo is enabled at a time: the digital one for the BOOL radio or
            // type index 2, the limit one otherwise.
            gbxAlarm.Enabled = chbxAlarm.Checked;
            if (radioBOOL.Checked || (cbxFatekType.SelectedIndex == 2))
            {
                cbxDigitalAlarm.Enabled = true;
            }
            else
                cbxDigitalAlarm.Enabled = false;
            cbxLimitAlarm.Enabled = !cbxDigitalAlarm.Enabled;
        }

        private void cbxModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 8 and 9 both show Data Register. With no selection the index is -1, which
            // shows Unknown.
            switch (cbxFatekRegister.SelectedIndex)
            {
                case 0:
                    txtSymbolName.Text = "Input Discrete";
                    break;
                case 1:
                    txtSymbolName.Text = "Output Relay";
                    break;
                case 2:
                    txtSymbolName.Text = "Internal Relay";
                    break;
                case 3:
                    txtSymbolName.Text = "Step Relay";
                    break;
                case 4:
                    txtSymbolName.Text = "Timer Discrete";
                    break;
                case 5:
                    txtSymbolName.Text = "Counter Discrete";
                    break;
                case 6:
                    txtSymbolName.Text = "Timer Register";
                    break;
                case 7:
                    txtSymbolName.Text = "Counter Register";
                    break;
                case 8:
                    txtSymbolName.Text = "Data Register";
                    break;
                case 9:
                    txtSymbolName.Text = "Data Register";
                    break;
                case 10:
                    txtSymbolName.Text = "File Register";
                    break;
                default:
                    txtSymbolName.Text = "Unknown";
                    break;
            }
            // Register indexes below 6 with a type index below 2 step by 8 and are rounded down to
            // a multiple of 8. With no register selected the index is -1, which also takes this
            // branch.
            if (cbxFatekRegister.SelectedIndex < 6 && cbxFatekType.SelectedIndex < 2)
            {
                numRegisterAddress.Increment = 8;
                m_bIsRalmerioLimit8Bits = true;
                // Rounds down: a value of 13 becomes 13 - 5 = 8. Assigning Value raises
                // numRegisterAddress_ValueChanged, which marks the form modified too.
                numRegisterAddress.Value = numRegisterAddress.Value - (numRegisterAddress.Value % 8);
            }
            else
            {
                numRegisterAddress.Increment = 1;
                // The flag keeps the 8-step choice for code outside these handlers.
                m_bIsRalmerioLimit8Bits = false;
            }
            // Applies the fixed 0 to 60000 range after the step change.
            SetRegisterAddressLimit();
            IsModifiedState(true);
        }

        private void cbxFatekType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the register choices for the new type before the conversion and alarm
            // controls are set.
            CompMDB.SetCbx_FatekRegisterType(cbxFatekType.SelectedIndex, ref cbxFatekRegister);

            // Type index 2, a bit, clears and locks conversion and enables the digital alarm. Every
            // other type unlocks conversion and enables the limit alarm instead.
            if (cbxFatekType.SelectedIndex == 2)
            {
                chbxConversion.Checked = false;
                chbxConversion.Enabled = false;
                cbxDigitalAlarm.Enabled = true;
            }
            else
            {
                chbxConversion.Enabled = true;
                cbxDigitalAlarm.Enabled = false;
            }

            // Keeps the limit alarm combo as the opposite of the digital one, matching
            // chbxAlarm_CheckedChanged.
            cbxLimitAlarm.Enabled = !cbxDigitalAlarm.Enabled;
            IsModifiedState(true);
        }

        private void numRegisterAddress_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as in cbxModule_SelectedIndexChanged, so a typed or spun value can never
            // leave the 8-bit alignment.
            if (cbxFatekRegister.SelectedIndex < 6 && cbxFatekType.SelectedIndex < 2)
            {
                // Setting Value raises ValueChanged again, but the value is then a multiple of 8,
                // so the second pass changes nothing and the handler stops. For example, 13 is set
                // to 8, and 8 % 8 is 0.
                numRegisterAddress.Value = numRegisterAddress.Value - (numRegisterAddress.Value % 8);
            }
            IsModifiedState(true);
        }

        private void SetRegisterAddressLimit()
        {
            // The range is the same for every register; NumericUpDown moves the current value into
            // the new range if it falls outside it.
            numRegisterAddress.Minimum = 0;
            numRegisterAddress.Maximum = 60000;
        }

        private void SetupIcons()
        {
            // Copies the resource image into a new Bitmap that the picture box shows.
            this.pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_dadaitem);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not on finalization;
            // base.Dispose then releases the form's own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
