/*
 * Writes the edited fields of this form back into one data-item row of the typed OPC dataset and
 * saves that row. ApplyDataSet picks one of six tables from m_iIsDataItemsType and finds the row
 * whose ID equals m_ID. It rejects a name that a sibling with the same ParentID already uses,
 * copies the controls into the row between BeginEdit and EndEdit, and then calls the UpdateData_
 * method of m_compMDB that matches the table. The sequence key is bumped, the ID sequences are
 * saved, the modified flag is cleared and the selected tree node is renamed only after that save
 * returns true. Each failure path, including any exception, shows an error message box and returns
 * false.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.ComponentModel;
using System.Data;
namespace IxviRa
{
    public partial class FormDataItems : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the row was found, its name passed the sibling check and the
        /// table update succeeded. The work has three stages: locate the row, validate the name,
        /// then copy the fields and save. The two non-template kinds derive address, location type
        /// and Modbus type from the register combos through CompMDB.GetRalmerioLocationInfo. The
        /// four template kinds read the address from numUDStartAddr and the types from radio
        /// buttons instead. Every other field is copied the same way for all six kinds.
        /// </summary>
        private bool ApplyDataSet()
        {
            // Receives the result of DataTable.Select below. The rest of the method goes on only
            // if it holds exactly one row.
            DataRow[] dataRow;
            // Any exception thrown while selecting, validating, copying or saving falls to the
            // catch at the end. It reports only the exception text there, not the stage that
            // failed.
            try
            {
                // When CheckInputName rejects the name, the method returns false right away. No
                // table is queried and no row is touched, and this method shows no message of its
                // own for that case.
                if (!CheckInputName())
                    return false;

                // Each branch runs the same ID filter against a different typed table.
                // m_iIsDataItemsType is an int, so it is compared against the enum values cast to
                // int.
                if (m_iIsDataItemsType == (int)DataItemsType.DataItemsRoot)
                {
                    // The filter is built as text, so for m_ID 42 the expression becomes ID =
                    // '42'. DataTable.Select returns an empty array when nothing matches, so a
                    // missing ID reaches the message at the end and does not throw here.
                    dataRow = m_compMDB.dataSet.DataItemsRoot.Select("ID = '" + m_ID.ToString() + "'");
                }
                else if (m_iIsDataItemsType == (int)DataItemsType.DataItems)
                {
                    // Plain data items use the same ID filter as the roots. The lookup runs
                    // against the DataItems table.
                    dataRow = m_compMDB.dataSet.DataItems.Select("ID = '" + m_ID.ToString() + "'");
                }
                else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItemsRoot)
                {
                    // Template1 roots are looked up in their own table, so the same ID can exist
                    // in several tables without clashing.
                    dataRow = m_compMDB.dataSet.Template1DataItemsRoot.Select(
                        "ID = '" + m_ID.ToString() + "'");
                }
                else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItems)
                {
                    // The same lookup is run against the Template1 item table.
                    dataRow = m_compMDB.dataSet.Template1DataItems.Select("ID = '" + m_ID.ToString() + "'");
                }
                else if (m_iIsDataItemsType == (int)DataItemsType.Template2DataItemsRoot)
                {
                    // The same lookup is run against the Template2 root table.
                    dataRow = m_compMDB.dataSet.Template2DataItemsRoot.Select(
                        "ID = '" + m_ID.ToString() + "'");
                }
                else
                {
                    // Any type value not matched above ends up here, not only Template2DataItems.
                    // An unexpected value therefore queries this table and, if the ID happens to
                    // match, is saved as a Template2 item by the matching branch below.
                    dataRow = m_compMDB.dataSet.Template2DataItems.Select("ID = '" + m_ID.ToString() + "'");
                }
                // Exactly one match is required. Zero matches (the row is gone) and more than one
                // match (duplicate IDs) both skip all editing and end at the error message below.
                if (dataRow.Length == 1)
                {
                    // This second dispatch must stay in step with the first one. The cast in each
                    // branch is valid only because dataRow came from the table that the same type
                    // value selected above.
                    if (m_iIsDataItemsType == (int)DataItemsType.DataItemsRoot)
                    {
                        // Select on a typed table returns that table's typed rows, so this cast
                        // gives strongly typed access to the row's columns.
                        Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow dataItemsRootRow = (Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow)dataRow[0];
                        // Scans every row of the same table for a sibling that would clash with
                        // the new name. The row being edited is excluded by its ID, so keeping the
                        // current name unchanged passes.
                        for (int i = 0; i < m_compMDB.dataSet.DataItemsRoot.Rows.Count; i++)
                        {
                            // A clash needs all three: a different ID, the same ParentID and an
                            // equal Name. The string == is ordinal and case-sensitive, so "Temp"
                            // and "temp" may coexist under one parent, and rows under other
                            // parents are ignored.
                            if ((m_compMDB.dataSet.DataItemsRoot[i].ID != m_ID) &&
                                (m_compMDB.dataSet.DataItemsRoot[i].ParentID == dataItemsRootRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.DataItemsRoot[i].Name))
                            {
                                // The error text rebuilds the item's tree path from the selected
                                // node's parent. For a parent FullPath of Plant\Line1 and the name
                                // Speed, the dialog shows '\\Plant\Line1\Speed'.
                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                // Returns before BeginEdit, so a rejected name leaves the row and
                                // the database exactly as they were.
                                return false;
                            }
                        }
                        // Puts the row in edit mode, so the many column assignments below are
                        // committed together at EndEdit rather than raising a change per column.
                        dataItemsRootRow.BeginEdit();

                        dataItemsRootRow.Name = txtName.Text;
                        
                        // An empty text box clears the column to DBNull through SetDescriptionNull
                        // rather than storing an empty string. The same text-or-null rule is used
                        // for ManualValue and MessagePrefix.
                        if (txtDescription.Text.Length > 0)
                            dataItemsRootRow.Description = txtDescription.Text;
                        else
                            dataItemsRootRow.SetDescriptionNull();
                        int iLocType;
                        int iAddr;
                        int iModbusType;
                        // Turns the register combo index, the type combo index and the numeric
                        // address into the three stored values: location type, starting address
                        // and Modbus type. The template branches do not call this and set the same
                        // columns from radio buttons instead.
                        Ralmerio.CompOPC.CompMDB.GetRalmerioLocationInfo(cbxFatekRegister.SelectedIndex,
                            cbxFatekType.SelectedIndex, (int)numRegisterAddress.Value, out iLocType, out iAddr, out iModbusType);
                        // Stores the address as returned by GetRalmerioLocationInfo, which may
                        // differ from the raw numRegisterAddress value that was passed in.
                        dataItemsRootRow.StartingAddress = iAddr;
                        dataItemsRootRow.LocationType = iLocType;
                        dataItemsRootRow.ModbusType = iModbusType;
                        
                        // The Simulate flag is stored independently of the signal combo below, so
                        // a row can be flagged for simulation with a null SimulationSignal, or the
                        // reverse.
                        dataItemsRootRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 of the signal combo means no signal and stores null. A higher
                        // index selects a row of SimulationSignals.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            // The combo index is shifted down by one to index the table. For
                            // example, SelectedIndex 3 reads SimulationSignals row 2 and stores
                            // that row's ID, not its position. This works only while combo items
                            // 1..n follow the table's row order.
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            dataItemsRootRow.SimulationSignal = data.ID;

                        }
                        else
                        {
                            dataItemsRootRow.SetSimulationSignalNull();
                        }

                        // The Manual flag and the manual value text are stored separately. An
                        // empty text box makes ManualValue null even when Manual is checked.
                        dataItemsRootRow.Manual = this.chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            dataItemsRootRow.ManualValue = txtManual.Text;
                        else
                            dataItemsRootRow.SetManualValueNull();

                        // UseConversion comes from the check box alone. The Conversion reference
                        // below is set from its own combo, so the flag and the reference are not
                        // tied together.
                        dataItemsRootRow.UseConversion = this.chbxConversion.Checked;

                        // Uses the same scheme as the signal combo: index 0 stores a null
                        // Conversion, and index n stores the ID of Conversions row n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData = m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            dataItemsRootRow.Conversion = data.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetConversionNull();
                        }

                        // GenerateAlarms is stored as checked. The message prefix and the two
                        // alarm definition references below are written whether or not alarms are
                        // enabled.
                        dataItemsRootRow.GenerateAlarms = this.chbxAlarm.Checked;
                        if (txtMessPrefix.Text.Length > 0)
                            dataItemsRootRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            dataItemsRootRow.SetMessagePrefixNull();
                        // Index 0 clears the limit alarm reference. Index n links the ID of
                        // LimitAlarmDefinitions row n-1, so the combo must list those rows in
                        // table order after a leading empty entry.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            dataItemsRootRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetLimitAlarmDefinitionNull();
                        }

                        // Index 0 clears the digital alarm reference. Index n links the ID of
                        // DigitalAlarmDefinitions row n-1, so the combo must list those rows in
                        // table order after a leading empty entry.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            dataItemsRootRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            dataItemsRootRow.SetDigitalAlarmDefinitionNull();
                        }
                        // The bit number and bit count are stored whatever the BitField check box
                        // says, so they hold the spinner values even when bit access is off.
                        dataItemsRootRow.BitField = chbxBit.Checked;
                        // Casting NumericUpDown.Value from decimal to int drops any fractional
                        // part. The value already lies within the spinner's Minimum and Maximum.
                        dataItemsRootRow.BitNumber = (int)numUD_Bit.Value;
                        dataItemsRootRow.BitCount = (int)numUD_Count.Value;
                        // DataLength is taken straight from its spinner, with the same truncating
                        // decimal-to-int cast as the bit fields.
                        dataItemsRootRow.DataLength = (int)numUD_DataLength.Value;

                        // As with the bit fields, the element count is stored even when the Vector
                        // check box is clear.
                        dataItemsRootRow.Vector = this.chbxVector.Checked;
                        dataItemsRootRow.VectorNumElements = (int)numUD_Vector.Value;
                        // Commits the buffered column changes to the in-memory row. Until the
                        // update call below succeeds, nothing has been written to the database.
                        dataItemsRootRow.EndEdit();
                        

                        // Saves the DataItemsRoot table through m_compMDB. The bookkeeping steps
                        // in this block run only when the save reports success.
                        if (m_compMDB.UpdateData_DataItemsRoot() == true)
                        {
                            // The table key passed here matches the table just saved. Each branch
                            // passes its own key with a leading $.
                            m_compMDB.AddSequenceNum("$DataItemsRoot");
                            // Runs right after the sequence key was bumped, so the stored ID
                            // sequences follow the saved table.
                            m_compMDB.UpdateData_IDSequences();
                            // Clears the form's modified state only after a successful save, so a
                            // failed save leaves the pending edit flagged.
                            IsModifiedState(false);
                            // Renames the tree node to the saved name, keeping the tree and the
                            // later path messages in step with the row.
                            treeView.SelectedNode.Text = txtName.Text;
                            // RefreshConfiguration is called only after saving a DataItemsRoot
                            // row. None of the other five branches call it.
                            RefreshConfiguration();
                         }
                         else
                         {
                           // The table update returned false. The row still holds the new values
                           // in memory, but the sequence and tree steps above were skipped.
                           string caption = "Error";
                           string message = "Failed to apply setting.";
                           System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                         }
                    }
                    else if (m_iIsDataItemsType == (int)DataItemsType.DataItems)
                    {
                        // The DataItems branch follows the same steps as the root branch: sibling
                        // check, field copy, save, then bookkeeping. It does not call
                        // RefreshConfiguration after saving.
                        Ralmerio.CompOPC.DataSetOPC.DataItemsRow dataItemsRow = (Ralmerio.CompOPC.DataSetOPC.DataItemsRow)dataRow[0];

                        // Siblings are rows of DataItems that share this row's ParentID. Rows in
                        // DataItemsRoot are never compared, even if they hang under the same tree
                        // parent.
                        for (int i = 0; i < m_compMDB.dataSet.DataItems.Rows.Count; i++)
                        {
                            if ((m_compMDB.dataSet.DataItems[i].ID != m_ID) &&
                                (m_compMDB.dataSet.DataItems[i].ParentID == dataItemsRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.DataItems[i].Name))
                            {

                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                // The clash is caught before BeginEdit, so the DataItems row keeps
                                // its old values.
                                return false;
                            }
                        }
                        // Opens the edit that EndEdit commits further down. Every column
                        // assignment in this branch lies between the two calls.
                        dataItemsRow.BeginEdit();
                        dataItemsRow.Name = txtName.Text;
                        if (txtDescription.Text.Length > 0)
                            dataItemsRow.Description = txtDescription.Text;
                        else
                            dataItemsRow.SetDescriptionNull();

                        int iLocType;
                        int iAddr;
                        int iModbusType;
                        // Like the root branch, DataItems rows derive location type, address and
                        // Modbus type from the register combos through GetRalmerioLocationInfo,
                        // not from the template radio buttons.
                        Ralmerio.CompOPC.CompMDB.GetRalmerioLocationInfo(cbxFatekRegister.SelectedIndex,
                            cbxFatekType.SelectedIndex, (int)numRegisterAddress.Value, out iLocType, out iAddr, out iModbusType);
                        dataItemsRow.StartingAddress = iAddr;
                        dataItemsRow.LocationType = iLocType;
                        dataItemsRow.ModbusType = iModbusType;

                        dataItemsRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 stores no signal. Index n links the ID of SimulationSignals row
                        // n-1.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            dataItemsRow.SimulationSignal = data.ID;
                        }
                        else
                        {
                            dataItemsRow.SetSimulationSignalNull();
                        }

                        dataItemsRow.Manual = this.chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            dataItemsRow.ManualValue = txtManual.Text;
                        else
                            dataItemsRow.SetManualValueNull();

                        dataItemsRow.UseConversion = this.chbxConversion.Checked;
                        // Index 0 stores no conversion. Index n links the ID of Conversions row
                        // n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData = m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            dataItemsRow.Conversion = data.ID;
                        }
                        else
                        {
                            dataItemsRow.SetConversionNull();
                        }

                        dataItemsRow.GenerateAlarms = this.chbxAlarm.Checked;

                        if (txtMessPrefix.Text.Length > 0)
                            dataItemsRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            dataItemsRow.SetMessagePrefixNull();

                        // Index 0 clears the limit alarm link. Index n links the ID of row n-1 of
                        // its table.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            dataItemsRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            dataItemsRow.SetLimitAlarmDefinitionNull();
                        }
                        // Index 0 clears the digital alarm link. Index n links the ID of row n-1
                        // of its table.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            dataItemsRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            dataItemsRow.SetDigitalAlarmDefinitionNull();
                        }
                        // The bit and vector spinners are copied unconditionally, exactly as in
                        // the root branch.
                        dataItemsRow.BitField = chbxBit.Checked;
                        dataItemsRow.BitNumber = (int)numUD_Bit.Value;
                        dataItemsRow.BitCount = (int)numUD_Count.Value;
                        dataItemsRow.DataLength = (int)numUD_DataLength.Value;
                        dataItemsRow.Vector = this.chbxVector.Checked;
                        dataItemsRow.VectorNumElements = (int)numUD_Vector.Value;
                        dataItemsRow.EndEdit();
                        // The save uses UpdateData_DataItems, and the sequence key below is
                        // "$DataItems". Both must change together if this branch is pointed at
                        // another table.
                        if (m_compMDB.UpdateData_DataItems() == true)
                        {
                            m_compMDB.AddSequenceNum("$DataItems");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            // After saving a DataItems row only the node text is refreshed.
                            // RefreshConfiguration is not called here.
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            // Uses the same failure handling as the root branch: the message is
                            // shown, false is returned and the modified state stays set.
                            string caption = "Error";
                            string message = "Failed to apply setting.";
                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItemsRoot)
                    {
                        // Template1 roots use the same name check and field copy, but address and
                        // types come from separate controls rather than from
                        // GetRalmerioLocationInfo.
                        Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow templateRootRow =
                            (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow)dataRow[0];
                        // The name check is limited to Template1DataItemsRoot rows with the same
                        // ParentID. Template2 and non-template tables do not take part.
                        for (int i = 0; i < m_compMDB.dataSet.Template1DataItemsRoot.Rows.Count; i++)
                        {
                            if ((m_compMDB.dataSet.Template1DataItemsRoot[i].ID != m_ID) &&
                                (m_compMDB.dataSet.Template1DataItemsRoot[i].ParentID == templateRootRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.Template1DataItemsRoot[i].Name))
                            {
                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        // The edit opened here is committed at EndEdit further down. Template rows
                        // must not be left in edit mode across the UpdateData call.
                        templateRootRow.BeginEdit();
                        templateRootRow.Name = txtName.Text;
                        if (txtDescription.Text.Length > 0)
                            templateRootRow.Description = txtDescription.Text;
                        else
                            templateRootRow.SetDescriptionNull();


                        // Template1 rows store the spinner value as an absolute StartingAddress.
                        // Template2 rows store the same spinner in StartingAddressOffset instead.
                        templateRootRow.StartingAddress = (int)numUDStartAddr.Value;
                        // The first checked radio in the order 0X, 1X, 3X decides the location
                        // type.
                        if (this.radio0X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Coil;

                        }
                        else if (this.radio1X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Discrete;
                        }
                        else if (radio3X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Input;
                        }
                        else
                        {
                            // Any state not matched above, including no radio checked, stores
                            // Holding. This matches a 4X choice and is also the fallback.
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Holding;
                        }


                        // The Modbus type follows the first checked radio in the order BOOL, INT,
                        // DINT, UINT, UDINT, REAL, STRING.
                        if (this.radioBOOL.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Bool;
                        }
                        else if (this.radioINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int16;
                        }
                        else if (this.radioDINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int32;
                        }

                        else if (this.radioUINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }

                        else if (this.radioUDINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt32;
                        }
                        else if (this.radioREAL.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Float;
                        }
                        else if (radioSTRING.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.String;
                        }
                        else
                        {
                            // With none of the type radios checked the row gets UInt16, the same
                            // value the UINT radio gives.
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }
                        // From here on, fields are copied exactly as in the non-template branches:
                        // simulation, manual value, conversion, alarms, bit and vector settings.
                        templateRootRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 stores no signal. Index n links the ID of SimulationSignals row
                        // n-1.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            templateRootRow.SimulationSignal = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetSimulationSignalNull();
                        }

                        templateRootRow.Manual = this.chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            templateRootRow.ManualValue = txtManual.Text;
                        else
                            templateRootRow.SetManualValueNull();

                        templateRootRow.UseConversion = this.chbxConversion.Checked;
                        // Index 0 clears the conversion. Index n links the ID of Conversions row
                        // n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData = m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            templateRootRow.Conversion = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetConversionNull();
                        }

                        templateRootRow.GenerateAlarms = this.chbxAlarm.Checked;

                        if (txtMessPrefix.Text.Length > 0)
                            templateRootRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            templateRootRow.SetMessagePrefixNull();

                        // The limit alarm link follows the same combo-to-row mapping: index 0
                        // clears it, and index n stores the ID of row n-1.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            templateRootRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetLimitAlarmDefinitionNull();
                        }
                        // The digital alarm link follows the same combo-to-row mapping: index 0
                        // clears it, and index n stores the ID of row n-1.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            templateRootRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetDigitalAlarmDefinitionNull();
                        }

                        templateRootRow.BitField = chbxBit.Checked;
                        templateRootRow.BitNumber = (int)numUD_Bit.Value;
                        templateRootRow.BitCount = (int)numUD_Count.Value;
                        templateRootRow.DataLength = (int)numUD_DataLength.Value;
                        templateRootRow.Vector = this.chbxVector.Checked;
                        templateRootRow.VectorNumElements = (int)numUD_Vector.Value;
                        templateRootRow.EndEdit();
                        // Saves only the Template1DataItemsRoot table. The paired sequence key is
                        // "$Template1DataItemsRoot".
                        if (m_compMDB.UpdateData_Template1DataItemsRoot() == true)
                        {
                            m_compMDB.AddSequenceNum("$Template1DataItemsRoot");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            // Only the node text changes after saving a Template1 root.
                            // RefreshConfiguration is not called here.
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string caption = "Error";
                            string message = "Failed to apply setting.";
                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItems)
                    {
                        // Template1 items are handled like Template1 roots, with an absolute
                        // StartingAddress and radio-button types.
                        Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow templateRow = (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow)dataRow[0];

                        // Siblings are Template1DataItems rows with the same ParentID and a
                        // different ID.
                        for (int i = 0; i < m_compMDB.dataSet.Template1DataItems.Rows.Count; i++)
                        {
                            if ((m_compMDB.dataSet.Template1DataItems[i].ID != m_ID) &&
                                (m_compMDB.dataSet.Template1DataItems[i].ParentID == templateRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.Template1DataItems[i].Name))
                            {

                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        // Opens the edit that EndEdit commits further down for this Template1
                        // item.
                        templateRow.BeginEdit();
                        templateRow.Name = txtName.Text;
                        if (txtDescription.Text.Length > 0)
                            templateRow.Description = txtDescription.Text;
                        else
                            templateRow.SetDescriptionNull();

                        // The address is stored as an absolute StartingAddress, the same as for
                        // Template1 roots.
                        templateRow.StartingAddress = (int)numUDStartAddr.Value;
                        // The location type comes from the 0X, 1X and 3X radios. Anything else
                        // stores Holding.
                        if (this.radio0X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Coil;

                        }
                        else if (this.radio1X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Discrete;
                        }
                        else if (radio3X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Input;
                        }
                        else
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Holding;
                        }


                        // The type radios are checked in the same order as for the Template1 root,
                        // and UInt16 is stored when none is set.
                        if (this.radioBOOL.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Bool;
                        }
                        else if (this.radioINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int16;
                        }
                        else if (this.radioDINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int32;
                        }

                        else if (this.radioUINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }

                        else if (this.radioUDINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt32;
                        }
                        else if (this.radioREAL.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Float;
                        }
                        else if (radioSTRING.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.String;
                        }
                        else
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }
                        templateRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 stores no signal. Index n links the ID of SimulationSignals row
                        // n-1.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            templateRow.SimulationSignal = data.ID;
                        }
                        else
                        {
                            templateRow.SetSimulationSignalNull();
                        }

                        templateRow.Manual = this.chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            templateRow.ManualValue = txtManual.Text;
                        else
                            templateRow.SetManualValueNull();

                        templateRow.UseConversion = this.chbxConversion.Checked;
                        // Index 0 stores no conversion. Index n links the ID of Conversions row
                        // n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData =
                                m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            templateRow.Conversion = data.ID;
                        }
                        else
                        {
                            templateRow.SetConversionNull();
                        }

                        templateRow.GenerateAlarms = this.chbxAlarm.Checked;

                        if (txtMessPrefix.Text.Length > 0)
                            templateRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            templateRow.SetMessagePrefixNull();

                        // The limit alarm combo maps index n to the ID of row n-1, and index 0 to
                        // null.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            templateRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRow.SetLimitAlarmDefinitionNull();
                        }

                        // The digital alarm combo maps index n to the ID of row n-1, and index 0
                        // to null.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            templateRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRow.SetDigitalAlarmDefinitionNull();
                        }
                        templateRow.BitField = chbxBit.Checked;
                        templateRow.BitNumber = (int)numUD_Bit.Value;
                        templateRow.BitCount = (int)numUD_Count.Value;
                        templateRow.DataLength = (int)numUD_DataLength.Value;
                        templateRow.Vector = this.chbxVector.Checked;
                        templateRow.VectorNumElements = (int)numUD_Vector.Value;
                        templateRow.EndEdit();
                        // Saves the Template1DataItems table and, on success, bumps the
                        // "$Template1DataItems" key.
                        if (m_compMDB.UpdateData_Template1DataItems() == true)
                        {
                            m_compMDB.AddSequenceNum("$Template1DataItems");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string caption = "Error";
                            string message = "Failed to apply setting.";
                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    else if (m_iIsDataItemsType == (int)DataItemsType.Template2DataItemsRoot)
                    {
                        // Template2 roots differ from Template1 roots only in storing the spinner
                        // value in StartingAddressOffset. The other columns are written the same
                        // way.
                        Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow templateRootRow =
                            (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow)dataRow[0];

                        // The sibling name check for Template2 roots is limited to their own table
                        // and parent.
                        for (int i = 0; i < m_compMDB.dataSet.Template2DataItemsRoot.Rows.Count; i++)
                        {
                            if ((m_compMDB.dataSet.Template2DataItemsRoot[i].ID != m_ID) &&
                                (m_compMDB.dataSet.Template2DataItemsRoot[i].ParentID == templateRootRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.Template2DataItemsRoot[i].Name))
                            {
                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        // Opens the edit that EndEdit commits further down for this Template2
                        // root.
                        templateRootRow.BeginEdit();
                        templateRootRow.Name = txtName.Text;

                        if (txtDescription.Text.Length > 0)
                            templateRootRow.Description = txtDescription.Text;
                        else
                            templateRootRow.SetDescriptionNull();

                        // Template2 rows keep the spinner value as an offset column rather than an
                        // absolute StartingAddress, so the same control feeds a differently named
                        // column here.
                        templateRootRow.StartingAddressOffset = (int)numUDStartAddr.Value;
                        // Uses the same location mapping as the Template1 branches: 0X, 1X and 3X
                        // are tested in order, and Holding is the fallback.
                        if (this.radio0X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Coil;
                        }
                        else if (this.radio1X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Discrete;
                        }
                        else if (radio3X.Checked)
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Input;
                        }
                        else
                        {
                            templateRootRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Holding;
                        }

                        // Uses the same Modbus type mapping as the Template1 branches, with UInt16
                        // stored when no type radio is checked.
                        if (this.radioBOOL.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Bool;
                        }
                        else if (this.radioINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int16;
                        }
                        else if (this.radioDINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int32;
                        }

                        else if (this.radioUINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }

                        else if (this.radioUDINT.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt32;
                        }
                        else if (this.radioREAL.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Float;
                        }
                        else if (radioSTRING.Checked)
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.String;
                        }
                        else
                        {
                            templateRootRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }
                        templateRootRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 stores no signal. Index n links the ID of SimulationSignals row
                        // n-1.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            templateRootRow.SimulationSignal = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetSimulationSignalNull();
                        }

                        templateRootRow.Manual = this.chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            templateRootRow.ManualValue = txtManual.Text;
                        else
                            templateRootRow.SetManualValueNull();

                        templateRootRow.UseConversion = this.chbxConversion.Checked;
                        // Index 0 stores no conversion. Index n links the ID of Conversions row
                        // n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData = m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            templateRootRow.Conversion = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetConversionNull();
                        }

                        templateRootRow.GenerateAlarms = this.chbxAlarm.Checked;

                        if (txtMessPrefix.Text.Length > 0)
                            templateRootRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            templateRootRow.SetMessagePrefixNull();

                        // The limit alarm link follows the same combo-to-row mapping: index 0
                        // clears it, and index n stores the ID of row n-1.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            templateRootRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetLimitAlarmDefinitionNull();
                        }
                        // The digital alarm link follows the same combo-to-row mapping: index 0
                        // clears it, and index n stores the ID of row n-1.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            templateRootRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRootRow.SetDigitalAlarmDefinitionNull();
                        }

                        templateRootRow.BitField = chbxBit.Checked;
                        templateRootRow.BitNumber = (int)numUD_Bit.Value;
                        templateRootRow.BitCount = (int)numUD_Count.Value;
                        templateRootRow.DataLength = (int)numUD_DataLength.Value;
                        templateRootRow.Vector = this.chbxVector.Checked;
                        templateRootRow.VectorNumElements = (int)numUD_Vector.Value;
                        templateRootRow.EndEdit();
                        // Saves the Template2DataItemsRoot table. The paired key is
                        // "$Template2DataItemsRoot".
                        if (m_compMDB.UpdateData_Template2DataItemsRoot() == true)
                        {
                            m_compMDB.AddSequenceNum("$Template2DataItemsRoot");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string caption = "Error";
                            string message = "Failed to apply setting.";
                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (m_iIsDataItemsType == (int)DataItemsType.Template2DataItems)
                    {
                        // Template2 items are reached both for their own type value and for any
                        // unmatched type value, because of the final else in the lookup above.
                        Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow templateRow =
                            (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow)dataRow[0];

                        // Siblings are Template2DataItems rows that share this row's ParentID.
                        for (int i = 0; i < m_compMDB.dataSet.Template2DataItems.Rows.Count; i++)
                        {
                            if ((m_compMDB.dataSet.Template2DataItems[i].ID != m_ID) &&
                                (m_compMDB.dataSet.Template2DataItems[i].ParentID == templateRow.ParentID) &&
                                (txtName.Text == m_compMDB.dataSet.Template2DataItems[i].Name))
                            {

                                string message = "Can't update DataItem '\\\\" + treeView.SelectedNode.Parent.FullPath +
                                "\\" + txtName.Text + "'. DataItem with the name you specified " +
                                "already exists. Specify a different DataItem name.";
                                string caption = "Error";
                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        // Opens the edit that EndEdit commits further down for this Template2
                        // item.
                        templateRow.BeginEdit();
                        templateRow.Name = txtName.Text;
                        if (txtDescription.Text.Length > 0)
                            templateRow.Description = txtDescription.Text;
                        else
                            templateRow.SetDescriptionNull();

                        // Like the Template2 root, this row stores the spinner value in
                        // StartingAddressOffset.
                        templateRow.StartingAddressOffset = (int)numUDStartAddr.Value;
                        // The 0X, 1X and 3X radios set the location type in that order, and
                        // Holding is the fallback.
                        if (this.radio0X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Coil;

                        }
                        else if (this.radio1X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Discrete;
                        }
                        else if (radio3X.Checked)
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Input;
                        }
                        else
                        {
                            templateRow.LocationType = (int)Ralmerio.CompOPC.DataItemLocationTypeEnum.Holding;
                        }


                        // BOOL through STRING are tested in order, and an unset group stores
                        // UInt16.
                        if (this.radioBOOL.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Bool;
                        }
                        else if (this.radioINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int16;
                        }
                        else if (this.radioDINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Int32;
                        }

                        else if (this.radioUINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }

                        else if (this.radioUDINT.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt32;
                        }
                        else if (this.radioREAL.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.Float;
                        }
                        else if (radioSTRING.Checked)
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.String;
                        }
                        else
                        {
                            templateRow.ModbusType = (int)Ralmerio.CompOPC.DataItemModbusTypeEnum.UInt16;
                        }
                        templateRow.Simulate = this.chbxSimulate.Checked;

                        // Index 0 stores no signal. Index n links the ID of SimulationSignals row
                        // n-1.
                        if (cbxSignal.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tempData = m_compMDB.dataSet.SimulationSignals;
                            Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow data = tempData[cbxSignal.SelectedIndex - 1];
                            templateRow.SimulationSignal = data.ID;
                        }
                        else
                        {
                            templateRow.SetSimulationSignalNull();
                        }

                        templateRow.Manual = chbxManual.Checked;
                        if (txtManual.Text.Length > 0)
                            templateRow.ManualValue = txtManual.Text;
                        else
                            templateRow.SetManualValueNull();

                        templateRow.UseConversion = this.chbxConversion.Checked;
                        // Index 0 stores no conversion. Index n links the ID of Conversions row
                        // n-1.
                        if (cbxConversion.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tempData =
                                m_compMDB.dataSet.Conversions;
                            Ralmerio.CompOPC.DataSetOPC.ConversionsRow data = tempData[cbxConversion.SelectedIndex - 1];
                            templateRow.Conversion = data.ID;
                        }
                        else
                        {
                            templateRow.SetConversionNull();
                        }

                        templateRow.GenerateAlarms = this.chbxAlarm.Checked;

                        if (txtMessPrefix.Text.Length > 0)
                            templateRow.MessagePrefix = txtMessPrefix.Text;
                        else
                            templateRow.SetMessagePrefixNull();

                        // Index 0 clears the limit alarm link. Index n links the ID of row n-1 of
                        // its table.
                        if (cbxLimitAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.LimitAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow data = tempData[cbxLimitAlarm.SelectedIndex - 1];
                            templateRow.LimitAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRow.SetLimitAlarmDefinitionNull();
                        }
                        // Index 0 clears the digital alarm link. Index n links the ID of row n-1
                        // of its table.
                        if (cbxDigitalAlarm.SelectedIndex > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tempData =
                                m_compMDB.dataSet.DigitalAlarmDefinitions;
                            Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow data = tempData[cbxDigitalAlarm.SelectedIndex - 1];
                            templateRow.DigitalAlarmDefinition = data.ID;
                        }
                        else
                        {
                            templateRow.SetDigitalAlarmDefinitionNull();
                        }
                        
                        templateRow.BitField = chbxBit.Checked;
                        templateRow.BitNumber = (int)numUD_Bit.Value;
                        templateRow.BitCount = (int)numUD_Count.Value;
                        templateRow.DataLength = (int)numUD_DataLength.Value;
                        templateRow.Vector = this.chbxVector.Checked;
                        templateRow.VectorNumElements = (int)numUD_Vector.Value;
                        templateRow.EndEdit();
                        // Saves the Template2DataItems table and, on success, bumps the
                        // "$Template2DataItems" key.
                        if (m_compMDB.UpdateData_Template2DataItems() == true)
                        {
                            m_compMDB.AddSequenceNum("$Template2DataItems");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string caption = "Error";
                            string message = "Failed to apply setting.";
                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached when the ID filter found no row or more than one row. No field was
                    // copied and nothing was saved.
                    string message = "Failed to apply setting. Can not get the information of database!";
                    string caption = "Error";
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                // Reached only when the row matched one of the six branches and its save
                // succeeded. Every failure path above returns false before this point.
                return true;
            }
            catch (Exception exp)
            {
                // Any exception thrown inside the try, from the lookup, the typed column setters
                // or a save call, is reported here with the same Error caption.
                string caption = "Error";
                // Only the exception's Message is shown. The stack trace and the type of the
                // exception are not displayed or kept.
                string message = exp.Message;
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                     System.Windows.Forms.MessageBoxIcon.Error);
                // Returning false here tells the caller the apply did not complete. Depending on
                // where the exception was thrown, the in-memory row may already hold some of the
                // new values.
                return false;
            }
        }
    }
}
