/*
 * Saves the item entered on the form as a new row in one of six typed DataSet tables and turns the
 * tree node being edited into that item's node. NewOne first runs CheckInputName. It then picks a
 * table by m_iIsDataItemsType and rejects a name already used under the same parent node. It fills
 * a detached row from the form's controls, takes its ID and Sequence from named counter rows in
 * IDSequences, and adds and saves it through m_compMDB. A successful save puts the new ID into
 * m_ID and the node's Tag and clears m_IsNew. A failed save removes the row again, and any
 * exception becomes a message box and a false return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralmerio.CompOPC;

namespace IxviRa
{
	public partial class FormDataItems : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns true only when the active branch saved its row and updated the tree node. It
        /// returns false when CheckInputName rejects the input, when the name is taken under the
        /// same parent, when the table save fails or when anything throws. Every failure detected
        /// inside this method shows its own error box before returning false.
        /// </summary>
        private bool NewOne()
        {
            // index walks the rows of whichever table the active branch scans for duplicate names.
            // succeeded is assigned only at the end of the try block or in the catch, so every
            // path that reaches the final return has set it.
            int index;
            bool succeeded;
            string szErrText, szErrCaption;
            // idSeqDataTable holds the IDSequences table, whose rows act as named counters.
            // idSeqRow is the counter that hands out the new row's ID, and newIDSeqRow the one
            // that hands out its Sequence value.
            DataSetOPC.IDSequencesDataTable idSeqDataTable;
            DataSetOPC.IDSequencesRow idSeqRow, newIDSeqRow;

            // Every step, including the saves and the tree updates, runs inside this single try.
            // An exception from any of them ends in the catch block's message box and a false
            // return, for example an unboxing cast on a node Tag that does not hold an int.
            try
            {
                // The name check runs before any table is read or changed, so a rejected name
                // leaves the data set and the tree exactly as they were.
                if (!CheckInputName())
                    return false;

                //this is for DataItems Root

                if (m_iIsDataItemsType == (int)DataItemsType.DataItemsRoot)
                {
                    // Scans every row now in DataItemsRoot, saved or not yet saved, for a sibling
                    // with the same name. Two rows clash only when both the parent ID and the name
                    // match, so one name may appear under different parents. The string == is an
                    // ordinal, case-sensitive compare: Level and level count as different names.
                    for (index = 0; 
                         index < m_compMDB.dataSet.DataItemsRoot.Rows.Count;
                         index ++)
                    {
                        // The parent ID is unboxed from the Tag of m_inTreeNode's parent, which
                        // must hold a boxed int or the cast throws into the catch. With a parent
                        // Tag of 12, only rows whose ParentID is 12 are compared by name.
                        if (m_compMDB.dataSet.DataItemsRoot[index].ParentID == 
                            (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.DataItemsRoot[index].Name
                            )
                        {
                            // The path in the message is built from the parent of
                            // treeView.SelectedNode's FullPath, with two backslashes in front and
                            // one between path and name. For a parent path Plant and the name
                            // Level, the message quotes '\\Plant\Level'.
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here happens before any row is created or any counter
                            // advanced, so a duplicate name changes nothing in the data set.
                            return false;
                        }
                    }

                    // The counters are only read after every form field has been copied into the
                    // new row, further down.
                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.DataItemsRootDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.DataItemsRoot;
                    // The new row carries the table's schema but is not yet part of DataItemsRoot.
                    // It stays invisible to the duplicate scans and to the save until
                    // AddDataItemsRootRow below.
                    DataSetOPC.DataItemsRootRow newDataItemRow = dataitemDataTable.NewDataItemsRootRow();
                    // BeginEdit holds the assignments as a proposed version of the row until
                    // EndEdit further down commits them together.
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    // An empty description is stored as a database null, not as an empty string.
                    // Any text with length above zero, even a single space, is stored as typed.
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    int locationType, startingAddr, modbusType;
                    // For types 0 and 1, three inputs are handed to
                    // CompMDB.GetRalmerioLocationInfo: the register combo, the type combo and the
                    // register address. Its three out values are what get stored. The template
                    // branches set these fields from radio buttons instead. The (int) cast on the
                    // spin box's decimal value drops any fraction. A value outside the int range
                    // throws OverflowException, which the catch block reports.
                    CompMDB.GetRalmerioLocationInfo(cbxFatekRegister.SelectedIndex,
                        cbxFatekType.SelectedIndex,
                        (int)numRegisterAddress.Value,
                        out locationType, out startingAddr, out modbusType);
                    // The three out values are written to the row without further checks, so
                    // whatever GetRalmerioLocationInfo yields becomes the stored address, location
                    // type and Modbus type.
                    newDataItemRow.StartingAddress = startingAddr;
                    newDataItemRow.LocationType = locationType;
                    newDataItemRow.ModbusType = modbusType;

                    // The Simulate flag and the chosen signal are stored independently of each
                    // other. The box can be checked with no signal picked, which leaves
                    // SimulationSignal null.
                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // Item 0 of the signal combo stands for no signal, and every later item maps
                    // to the SimulationSignals row one place earlier. With SelectedIndex 3, row 2
                    // is read and its ID stored. SelectedIndex -1, meaning no selection, also
                    // lands in the null case. This works only while the combo's items after the
                    // first follow the table's row order.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    // The manual value is kept whenever the text box has any text, whether or not
                    // Manual is checked. Only an empty box stores null.
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    // Same offset rule as the signal combo: SelectedIndex 1 reads Conversions row
                    // 0, and 0 or -1 stores null. UseConversion is stored on its own, so a
                    // conversion may be recorded while it is switched off.
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    // The alarm flag, the message prefix and the two alarm definitions are set
                    // independently of each other. None of them is cleared when GenerateAlarms is
                    // false.
                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    // SelectedIndex 2 stores the ID of LimitAlarmDefinitions row 1. An index of 0
                    // or less stores null.
                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    // The digital alarm combo follows the same rule against
                    // DigitalAlarmDefinitions, so its first item also means none.
                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // The bit and vector values are copied from their spin boxes even when
                    // BitField or Vector is unchecked. A row with BitField false can therefore
                    // still hold a non-zero BitNumber and BitCount.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    // These columns have no control on this form and always start the same way.
                    // Monitor and Blink are off, VectorLowerBound and both colors are 0, and the
                    // units, labels, display and file columns are null.
                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a DataItemsRoot ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("DataItemsRoot");
                    // The counter's current value becomes the new row's ID, and the counter then
                    // moves on by one. With the DataItemsRoot counter at 57, the item gets ID 57
                    // and the counter is left at 58. If no counter row has that name, the typed
                    // lookup yields null and the read throws into the catch.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    // ParentID uses the same parent Tag as the duplicate scan, so the row lands
                    // under the parent whose names were just checked.
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$DataItemsRoot");
                    // The counter whose name is the table name with a leading dollar sign supplies
                    // Sequence in the same take-then-increment way. It runs separately from the ID
                    // counter, so ID and Sequence may differ.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // The advanced counters are saved before the row itself. If the row's save
                    // fails below, they are not moved back, so the numbers just handed out are
                    // skipped rather than reused. Nothing returned by this call is looked at here.
                    m_compMDB.UpdateData_IDSequences();

                    // EndEdit commits the proposed values, so the row enters the table below with
                    // its fields committed.
                    newDataItemRow.EndEdit();

                    // From here the row belongs to DataItemsRoot. Later duplicate scans see it
                    // even before the save below has run.
                    dataitemDataTable.AddDataItemsRootRow(newDataItemRow);

                    // The save reports success through its return value. On false, the unsaved
                    // row is taken out of the table, the user sees an error and the method returns
                    // false without changing the tree node.
                    if (m_compMDB.UpdateData_DataItemsRoot())
                    {
                        // From here on the tree node stands for the saved item. It shows the name
                        // and takes the regular font and the AIOChOff/AIOChOn image pair. Its Tag now holds the
                        // new item's ID, read back as an int wherever the code unboxes a node's
                        // Tag.
                        this.IsModifiedState(false);
                        // m_ID must be set before the Tag assignment further down, because the Tag
                        // takes its value from m_ID.
                        this.m_ID = newDataItemRow.ID; 
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        // m_IsNew is cleared only on the success path. A failed save or an
                        // exception leaves it as it was.
                        m_IsNew = false;
                        // RefreshConfiguration is called after m_ID, the node and m_IsNew all hold
                        // their new values.
                        this.RefreshConfiguration();

                        // UpdateRibbon is only invoked when something is attached to it. Of the
                        // six branches, this DataItemsRoot one is the only one that invokes it.
                        if (UpdateRibbon != null)
                            UpdateRibbon();
                    }
                    else
                    {
                        // Removing the unsaved row takes it out of the duplicate scans again, so a
                        // retry with the same name is not rejected because of this attempt. The
                        // counters advanced above stay advanced.
                        dataitemDataTable.RemoveDataItemsRootRow(newDataItemRow);
                        // The message carries no detail from the save. Returning false here skips
                        // the succeeded assignment at the end of the try.
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } //if (m_iIsDataItemsType == 0)
                else if (m_iIsDataItemsType == (int)DataItemsType.DataItems)
                {
                    // The DataItems branch repeats the DataItemsRoot steps on its own table. It
                    // scans names under the parent, builds the row, draws from the DataItems and
                    // $DataItems counters and saves through UpdateData_DataItems.
                    for (index = 0; index < m_compMDB.dataSet.DataItems.Rows.Count; index++)
                    {
                        // The same ordinal, case-sensitive match on name within one ParentID
                        // applies. Only rows of DataItems are compared, so a name used in
                        // DataItemsRoot does not block it here.
                        if (m_compMDB.dataSet.DataItems[index].ParentID == 
                            (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.DataItems[index].Name
                            )
                        {
                            // The duplicate message text is identical in every branch, so it does
                            // not say which table held the clashing name.
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.DataItemsDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.DataItems;
                    // The row stays detached until AddDataItemsRow, so filling it touches neither
                    // DataItems nor the duplicate scan.
                    DataSetOPC.DataItemsRow newDataItemRow = dataitemDataTable.NewDataItemsRow();
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    // Again, an empty description is stored as null and any other text as typed.
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    int locationType, startingAddr, modbusType;
                    // Both non-template branches take the location data from this call and the
                    // same three controls. For the same form input, DataItemsRoot and DataItems
                    // rows get the same three values.
                    CompMDB.GetRalmerioLocationInfo(cbxFatekRegister.SelectedIndex,
                        cbxFatekType.SelectedIndex,
                        (int)numRegisterAddress.Value,
                        out locationType, out startingAddr, out modbusType);
                    newDataItemRow.StartingAddress = startingAddr;
                    newDataItemRow.LocationType = locationType;
                    newDataItemRow.ModbusType = modbusType;
                    
                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // The signal combo's item 0 means none, and SelectedIndex n reads
                    // SimulationSignals row n - 1.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    // As in the first branch, any non-empty text is saved as ManualValue even when
                    // Manual is unchecked.
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    // SelectedIndex n stores the ID of Conversions row n - 1, and 0 or -1 stores
                    // null.
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    // Limit and digital alarm combos both use the shift by one against their own
                    // definition tables.
                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // The spin box values are stored even when their checkboxes are off.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    // The same fixed starting values as in the other branches go into the columns
                    // the form does not edit.
                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a DataItems ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("DataItems");
                    // With the DataItems counter at 5, this item gets ID 5 and the counter becomes
                    // 6. The DataItemsRoot counter is untouched, so the two tables number their
                    // IDs separately.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    // ParentID comes from the same Tag unboxing as the duplicate check.
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$DataItems");
                    // The $DataItems counter supplies Sequence independently of the ID counter.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // The counters are saved ahead of the row, and a later failed row save does
                    // not take them back.
                    m_compMDB.UpdateData_IDSequences();

                    newDataItemRow.EndEdit();

                    // Once added, the row is visible to later DataItems name scans even before it
                    // is saved.
                    dataitemDataTable.AddDataItemsRow(newDataItemRow);

                    // The save's boolean result alone chooses between updating the node and
                    // removing the row.
                    if (m_compMDB.UpdateData_DataItems())
                    {
                        // This success path does not invoke UpdateRibbon, unlike the DataItemsRoot
                        // branch.
                        this.IsModifiedState(false);
                        this.m_ID = newDataItemRow.ID; // Update the ID
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // The row is taken back out so the table no longer holds an item that
                        // failed to save.
                        dataitemDataTable.RemoveDataItemsRow(newDataItemRow);
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } // if (m_iIsDataItemsType == 1)
                else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItemsRoot)
                {
                    // The Template1 root branch checks names the same way. It takes the address
                    // from numUDStartAddr and the types from the radio buttons, not from the
                    // register and type combos.
                    for (index = 0; index < m_compMDB.dataSet.Template1DataItemsRoot.Rows.Count; index++)
                    {
                        // Only Template1DataItemsRoot rows under the same parent ID are compared.
                        if (m_compMDB.dataSet.Template1DataItemsRoot[index].ParentID == (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.Template1DataItemsRoot[index].Name
                            )
                        {
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.Template1DataItemsRootDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.Template1DataItemsRoot;
                    // The row is detached until AddTemplate1DataItemsRootRow further down.
                    DataSetOPC.Template1DataItemsRootRow newDataItemRow = dataitemDataTable.NewTemplate1DataItemsRootRow();
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    // StartingAddress here is the spin box value itself, with no
                    // GetRalmerioLocationInfo step in between.
                    newDataItemRow.StartingAddress = (int)numUDStartAddr.Value;
                    // If none of the first three location buttons is checked, LocationType falls
                    // through to Holding.
                    if (radio0X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Coil;
                    else if (radio1X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Discrete;
                    else if (radio3X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Input;
                    else
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Holding;

                    // If no type button is checked, ModbusType falls through to UInt16, the same value
                    // UINT stores.
                    if (radioBOOL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Bool;
                    else if (radioINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int16;
                    else if (radioDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int32;
                    else if (radioUINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;
                    else if (radioUDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt32;
                    else if (radioREAL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Float;
                    else if (radioSTRING.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.String;
                    else
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;

                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // The signal, conversion and alarm combos follow the same shift by one as in
                    // the non-template branches.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    // Manual value text is kept regardless of the Manual checkbox.
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // Bit and vector values are copied whatever their checkboxes say.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    // These columns start from the same fixed values as in every other branch.
                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a Template1DataItemsRoot ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("Template1DataItemsRoot");
                    // With the Template1DataItemsRoot counter at 20, the item gets ID 20 and the
                    // counter moves to 21.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$Template1DataItemsRoot");
                    // The $Template1DataItemsRoot counter supplies Sequence on its own track.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // The counters are saved before the row and stay advanced if the row's save
                    // fails.
                    m_compMDB.UpdateData_IDSequences();

                    newDataItemRow.EndEdit();

                    // After this add, the row takes part in later duplicate scans of this table.
                    dataitemDataTable.AddTemplate1DataItemsRootRow(newDataItemRow);

                    // Success updates the node exactly as in the DataItems branch, without
                    // UpdateRibbon.
                    if (m_compMDB.UpdateData_Template1DataItemsRoot())
                    {
                        this.IsModifiedState(false);
                        this.m_ID = newDataItemRow.ID; // Update the ID
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // A failed save removes the row again and returns false with a generic
                        // message.
                        dataitemDataTable.RemoveTemplate1DataItemsRootRow(newDataItemRow);
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } //if (m_iIsDataItemsType == 2)
                else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItems)
                {
                    // The Template1DataItems branch uses the same scan, row build and radio button
                    // mapping as the Template1 root branch, on its own table and counters.
                    for (index = 0; index < m_compMDB.dataSet.Template1DataItems.Rows.Count; index++)
                    {
                        // The match requires both the same parent ID and the same name, compared
                        // case-sensitively.
                        if (m_compMDB.dataSet.Template1DataItems[index].ParentID ==
                            (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.Template1DataItems[index].Name
                            )
                        {
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.Template1DataItemsDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.Template1DataItems;
                    // The row is detached until AddTemplate1DataItemsRow below.
                    DataSetOPC.Template1DataItemsRow newDataItemRow = dataitemDataTable.NewTemplate1DataItemsRow();
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    // The address is the spin box value, truncated to an int, with no further
                    // mapping.
                    newDataItemRow.StartingAddress = (int)numUDStartAddr.Value;
                    // Same location mapping as the Template1 root branch: Holding when none of the
                    // first three buttons is checked.
                    if (radio0X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Coil;
                    else if (radio1X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Discrete;
                    else if (radio3X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Input;
                    else
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Holding;

                    // Same type mapping as the Template1 root branch, with UInt16 as the fallback.
                    if (radioBOOL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Bool;
                    else if (radioINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int16;
                    else if (radioDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int32;
                    else if (radioUINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;
                    else if (radioUDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt32;
                    else if (radioREAL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Float;
                    else if (radioSTRING.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.String;
                    else
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;

                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // Combo item 0 means none in each of the lookups below, and item n reads table
                    // row n - 1.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // The bit and vector fields are stored even when their checkboxes are
                    // unchecked.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a Template1DataItems ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("Template1DataItems");
                    // The Template1DataItems counter is separate from the others. A counter at 9
                    // gives ID 9 and is left at 10.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$Template1DataItems");
                    // The $Template1DataItems counter supplies Sequence.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // The counters are saved ahead of the row and are not rolled back on a failed
                    // row save.
                    m_compMDB.UpdateData_IDSequences();

                    newDataItemRow.EndEdit();

                    dataitemDataTable.AddTemplate1DataItemsRow(newDataItemRow);

                    // The save result decides between the node update and the row removal.
                    if (m_compMDB.UpdateData_Template1DataItems())
                    {
                        this.IsModifiedState(false);
                        this.m_ID = newDataItemRow.ID; // Update the ID
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // Removing the row lets a retry with the same name pass the duplicate
                        // scan.
                        dataitemDataTable.RemoveTemplate1DataItemsRow(newDataItemRow);
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } // if (m_iIsDataItemsType == 3)
                else if (m_iIsDataItemsType == (int)DataItemsType.Template2DataItemsRoot)
                {
                    // Template2 root rows get their address from the same spin box, but it is
                    // stored in StartingAddressOffset, not in StartingAddress.
                    for (index = 0; index < m_compMDB.dataSet.Template2DataItemsRoot.Rows.Count; index++)
                    {
                        // Only Template2DataItemsRoot rows under the same parent ID take part in
                        // the name check.
                        if (m_compMDB.dataSet.Template2DataItemsRoot[index].ParentID == (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.Template2DataItemsRoot[index].Name
                            )
                        {
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.Template2DataItemsRootDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.Template2DataItemsRoot;
                    // The row stays outside Template2DataItemsRoot until
                    // AddTemplate2DataItemsRootRow below.
                    DataSetOPC.Template2DataItemsRootRow newDataItemRow = dataitemDataTable.NewTemplate2DataItemsRootRow();
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    // The spin box value goes in unchanged apart from the int truncation.
                    newDataItemRow.StartingAddressOffset = (int)numUDStartAddr.Value;
                    // Same location mapping as the Template1 branches, with Holding when none of the
                    // first three is checked.
                    if (radio0X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Coil;
                    else if (radio1X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Discrete;
                    else if (radio3X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Input;
                    else
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Holding;

                    // Same type mapping, with UInt16 when no type button is checked.
                    if (radioBOOL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Bool;
                    else if (radioINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int16;
                    else if (radioDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int32;
                    else if (radioUINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;
                    else if (radioUDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt32;
                    else if (radioREAL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Float;
                    else if (radioSTRING.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.String;
                    else
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;

                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // The signal, conversion and alarm lookups again read row SelectedIndex - 1
                    // and store null for index 0 or below.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // The bit and vector values are copied regardless of their checkboxes.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a Template2DataItemsRoot ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("Template2DataItemsRoot");
                    // With the Template2DataItemsRoot counter at 3, the item gets ID 3 and the
                    // counter moves to 4.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$Template2DataItemsRoot");
                    // The $Template2DataItemsRoot counter supplies Sequence.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // Saved before the row, the counters stay advanced even if the save below
                    // fails.
                    m_compMDB.UpdateData_IDSequences();

                    newDataItemRow.EndEdit();

                    dataitemDataTable.AddTemplate2DataItemsRootRow(newDataItemRow);

                    // On success the node shows the saved item and its Tag holds the new ID.
                    if (m_compMDB.UpdateData_Template2DataItemsRoot())
                    {
                        this.IsModifiedState(false);
                        this.m_ID = newDataItemRow.ID; // Update the ID
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // A failed save takes the row back out before returning false.
                        dataitemDataTable.RemoveTemplate2DataItemsRootRow(newDataItemRow);
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } //if (m_iIsDataItemsType == 4)
                else
                {
                    // Any m_iIsDataItemsType value not matched by the five checks above is handled
                    // as Template2DataItems. An unexpected type value therefore writes to this
                    // table rather than failing.
                    for (index = 0; index < m_compMDB.dataSet.Template2DataItems.Rows.Count; index++)
                    {
                        // The name check matches the parent ID and the exact name in
                        // Template2DataItems.
                        if (m_compMDB.dataSet.Template2DataItems[index].ParentID ==
                            (int)m_inTreeNode.Parent.Tag
                            &&
                            txtName.Text == m_compMDB.dataSet.Template2DataItems[index].Name
                            )
                        {
                            szErrText = "Can't insert DataItem '\\\\" +
                                        treeView.SelectedNode.Parent.FullPath +
                                        @"\" + txtName.Text +
                                        "'. DataItem with the name you specified already exists. Specify a different DataItem name.";
                            szErrCaption = "Error";
                            MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    idSeqDataTable = m_compMDB.dataSet.IDSequences;

                    DataSetOPC.Template2DataItemsDataTable dataitemDataTable;
                    dataitemDataTable = m_compMDB.dataSet.Template2DataItems;
                    // The row is detached until AddTemplate2DataItemsRow below.
                    DataSetOPC.Template2DataItemsRow newDataItemRow = dataitemDataTable.NewTemplate2DataItemsRow();
                    newDataItemRow.BeginEdit();
                    newDataItemRow.Name = txtName.Text;
                    if (txtDescription.Text.Length == 0)
                        newDataItemRow.SetDescriptionNull();
                    else
                        newDataItemRow.Description = txtDescription.Text;

                    // As in the Template2 root branch, the spin box value goes to
                    // StartingAddressOffset.
                    newDataItemRow.StartingAddressOffset = (int)numUDStartAddr.Value;
                    // Same location mapping, with Holding as the fallback.
                    if (radio0X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Coil;
                    else if (radio1X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Discrete;
                    else if (radio3X.Checked)
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Input;
                    else
                        newDataItemRow.LocationType = (int)DataItemLocationTypeEnum.Holding;

                    // Same type mapping, with UInt16 as the fallback.
                    if (radioBOOL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Bool;
                    else if (radioINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int16;
                    else if (radioDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Int32;
                    else if (radioUINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;
                    else if (radioUDINT.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt32;
                    else if (radioREAL.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.Float;
                    else if (radioSTRING.Checked)
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.String;
                    else
                        newDataItemRow.ModbusType = (int)DataItemModbusTypeEnum.UInt16;

                    newDataItemRow.Simulate = chbxSimulate.Checked;
                    // Combo item 0 stands for none. SelectedIndex n reads row n - 1 of the
                    // matching table.
                    if (cbxSignal.SelectedIndex > 0)
                    {
                        DataSetOPC.SimulationSignalsDataTable dataTable = m_compMDB.dataSet.SimulationSignals;
                        DataSetOPC.SimulationSignalsRow dr = dataTable[cbxSignal.SelectedIndex - 1];
                        newDataItemRow.SimulationSignal = dr.ID;
                    }
                    else
                        newDataItemRow.SetSimulationSignalNull();

                    newDataItemRow.Manual = chbxManual.Checked;
                    if (txtManual.Text.Length != 0)
                        newDataItemRow.ManualValue = txtManual.Text;
                    else
                        newDataItemRow.SetManualValueNull();

                    newDataItemRow.UseConversion = chbxConversion.Checked;
                    if (cbxConversion.SelectedIndex > 0)
                    {
                        DataSetOPC.ConversionsDataTable dataTable = m_compMDB.dataSet.Conversions;
                        DataSetOPC.ConversionsRow dr = dataTable[cbxConversion.SelectedIndex - 1];
                        newDataItemRow.Conversion = dr.ID;
                    }
                    else
                        newDataItemRow.SetConversionNull();

                    newDataItemRow.GenerateAlarms = chbxAlarm.Checked;
                    if (txtMessPrefix.Text.Length > 0)
                        newDataItemRow.MessagePrefix = txtMessPrefix.Text;
                    else
                        newDataItemRow.SetMessagePrefixNull();

                    if (cbxLimitAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.LimitAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                        DataSetOPC.LimitAlarmDefinitionsRow dr = dataTable[cbxLimitAlarm.SelectedIndex - 1];
                        newDataItemRow.LimitAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetLimitAlarmDefinitionNull();

                    if (cbxDigitalAlarm.SelectedIndex > 0)
                    {
                        DataSetOPC.DigitalAlarmDefinitionsDataTable dataTable = m_compMDB.dataSet.DigitalAlarmDefinitions;
                        DataSetOPC.DigitalAlarmDefinitionsRow dr = dataTable[cbxDigitalAlarm.SelectedIndex - 1];
                        newDataItemRow.DigitalAlarmDefinition = dr.ID;
                    }
                    else
                        newDataItemRow.SetDigitalAlarmDefinitionNull();

                    // The bit and vector values are stored whatever their checkboxes show.
                    newDataItemRow.BitField = chbxBit.Checked;
                    newDataItemRow.BitNumber = (int)numUD_Bit.Value;
                    newDataItemRow.BitCount = (int)numUD_Count.Value;
                    newDataItemRow.DataLength = (int)numUD_DataLength.Value;

                    newDataItemRow.Vector = chbxVector.Checked;
                    newDataItemRow.VectorNumElements = (int)numUD_Vector.Value;

                    newDataItemRow.Monitor = false;
                    newDataItemRow.VectorLowerBound = 0;
                    newDataItemRow.SetEUUnitsNull();
                    newDataItemRow.SetCloseLabelNull();
                    newDataItemRow.SetOpenLabelNull();
                    newDataItemRow.SetDefDisplayNull();
                    newDataItemRow.FgColor = 0;
                    newDataItemRow.BkColor = 0;
                    newDataItemRow.Blink = false;
                    newDataItemRow.SetBMPFileNull();
                    newDataItemRow.SetSoundFileNull();
                    newDataItemRow.SetHTMLFileNull();
                    newDataItemRow.SetAVIFileNull();

                    //Get a Template2DataItems ID.
                    idSeqRow = idSeqDataTable.FindBySeqName("Template2DataItems");
                    // The Template2DataItems counter gives its current value as the ID and is left
                    // one higher.
                    newDataItemRow.ID = idSeqRow.ID;
                    idSeqRow.ID += 1;
                    newDataItemRow.ParentID = (int)m_inTreeNode.Parent.Tag;
                    //Get a sequence number of it.
                    newIDSeqRow = idSeqDataTable.FindBySeqName("$Template2DataItems");
                    // The $Template2DataItems counter supplies Sequence.
                    newDataItemRow.Sequence = newIDSeqRow.ID;
                    newIDSeqRow.ID += 1;
                    // The counters are saved ahead of the row and stay advanced if the row's save
                    // fails.
                    m_compMDB.UpdateData_IDSequences();

                    newDataItemRow.EndEdit();

                    dataitemDataTable.AddTemplate2DataItemsRow(newDataItemRow);

                    // The save result alone picks the success path or the removal path.
                    if (m_compMDB.UpdateData_Template2DataItems())
                    {
                        this.IsModifiedState(false);
                        this.m_ID = newDataItemRow.ID; // Update the ID
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AIOChOff;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AIOChOn;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // A failed save removes the row and returns false.
                        dataitemDataTable.RemoveTemplate2DataItemsRow(newDataItemRow);
                        szErrText = "Failed to add new dataitem.";
                        szErrCaption = "Error";
                        MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                } // Template2 data items

                // Reached only when the active branch saved its row, since every failure inside
                // the branches has already returned.
                succeeded = true;
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, under the caption Exception. Nothing done
                // before the throw is undone here. Counters already advanced stay advanced, and a
                // row already added to its table stays there.
                szErrText = ex.Message;
                szErrCaption = "Exception";
                MessageBox.Show(szErrText, szErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                succeeded = false;
            }

            // The result is true only for a completed save and node update, and false after an
            // exception.
            return succeeded;
        }

	} //public partial class FormDataItems : System.Windows.Forms.Form
}
