using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Management;

using Ralmerio.CompOPC;

namespace IxviRa
{
    /// <summary>
    /// Settings page of a serial port.
    /// </summary>
    public partial class FormPorts : Form
    {
        #region FormPorts Member Variables

        private int                    m_ID;
        private TreeView               treeView;
        private ToolStripStatusLabel   StatusLabelInfo;
        private CompMDB                m_compMDB;      // Configuration database.
        private bool                   m_bRefreshConfiguration; 
	    private bool                   m_IsNew;
        private TreeNode               m_inTreeNode;   // Input treeNode when the form create.
        private bool                   m_bIsModified;

        /// <summary>
        /// Ribbon update event handler.
        /// </summary>
        public event UpdateRibbonEventHandler UpdateRibbon;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Initialize FormPorts class by database setting
        /// </summary>
        /// <param name="i_compMDB">Object of compMDB class.</param>
        /// <param name="i_treeView">Object of TreeView class.</param>
        /// <param name="i_StatusLabelInfo">Object of StatusLabelInfo class.</param>
        /// <param name="i_ID">ID of database.</param>
        public FormPorts(ref CompMDB            i_compMDB,
                         ref TreeView           i_treeView,
                         ref ToolStripStatusLabel i_StatusLabelInfo,
                             int i_ID)
        {
            InitializeComponent();

            m_compMDB        = i_compMDB;
            treeView         = i_treeView;
	        StatusLabelInfo  = i_StatusLabelInfo; 
            m_ID             = i_ID;
            m_bIsModified    = false;
            // For a new port this node stands for the unsaved record. It is removed on Restore or
            // close, and renamed, re-iconed and tagged on a successful insert.
            m_inTreeNode     = treeView.SelectedNode;
            m_IsNew          = false;

            // The change events fired while the lists are filled mark the page modified. The Load
            // handler clears that again on either path.
            InitialControl();
        }

        /// <summary>
        /// Initialize FormPorts class by NodeType and Node enum
        /// </summary>
        /// <param name="i_compMDB">Object of CompMDB class.</param>
        /// <param name="i_treeView">Object of TreeView class.</param>
        /// <param name="i_StatusLabelInfo">Object of StatusLabelInfo class.</param>
        public FormPorts(ref CompMDB            i_compMDB,
                         ref TreeView           i_treeView,
                         ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();

            m_compMDB           = i_compMDB;
            treeView            = i_treeView;
	        StatusLabelInfo     = i_StatusLabelInfo; 
            m_ID                = -1;
            m_inTreeNode        = treeView.SelectedNode;
            InitialControl();
            m_IsNew = true;
        }
        #endregion

        #region Initiaization Function
        /// <summary>
        /// Form load function
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void FormPorts_Load(object sender, EventArgs e)
        {
            SetupIcons();
            try
            {
                // If it is new one
                if (m_IsNew){
                    InitialConfiguration();
                }else{    // Refrech the data from configuration file.
                    RefreshConfiguration();
                }
            }
            catch (System.Exception ex) {
                // Errors from either load path are shown here rather than propagated, leaving the
                // controls as far as they got.
                string sMessage = ex.Message;
                string sCaption = "Exception";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of FormPorts_Load

        /// <summary>
        /// Initialize form components fill with pre-defined serial port setting.
        /// </summary>
        private void InitialControl()
        {
	        // file name
            for (int i = 1; i < 256; i++){
                // The "\\.\COMn" device form is needed to open ports above COM9. The list offers
                // COM1 to COM255.
                fileNameComboBox.Items.Add("\\\\.\\COM" + i.ToString());
            }//end for
            fileNameComboBox.SelectedIndex = 0;

	        // baudrate
	        baudRateComboBox.Items.Add("1200");
	        baudRateComboBox.Items.Add("2400");
	        baudRateComboBox.Items.Add("4800");
	        baudRateComboBox.Items.Add("9600");
	        baudRateComboBox.Items.Add("19200");
	        baudRateComboBox.Items.Add("38400");
	        baudRateComboBox.Items.Add("57600");
	        baudRateComboBox.Items.Add("115200");
            baudRateComboBox.Items.Add("230400");
            // Index 3 is "9600". InitialConfiguration selects the same defaults, and
            // DefaultNewString writes the same values.
            baudRateComboBox.SelectedIndex = 3;
	
	        // partiy scheme
	        paritySchemeComboBox.Items.Add("None");
	        paritySchemeComboBox.Items.Add("Odd");
	        paritySchemeComboBox.Items.Add("Even");
	        // ApplyDataSet stores this index as ParityScheme (0 None, 1 Odd, 2 Even), so the item
	        // order must not change. The default, index 2, is "Even".
	        paritySchemeComboBox.SelectedIndex = 2;

	        // stop bits
	        stopBitsComboBox.Items.Add("1");
	        stopBitsComboBox.Items.Add("1,5");
	        stopBitsComboBox.Items.Add("2");
	        // StopBits is stored as this index: 0 is "1", 1 is "1,5", 2 is "2".
	        stopBitsComboBox.SelectedIndex = 0;
	
	        // data bits
	        cbxDatabits.Items.Add("7");
	        cbxDatabits.Items.Add("8");
	        // Index 0 is 7 bits and index 1 is 8 bits. RefreshConfiguration maps ByteSize back the
	        // same way.
	        cbxDatabits.SelectedIndex = 0;

            // With the mode group hidden, rBtnRTU (checked in the designer) decides the mode
            // unless a stored row says ASCII.
            gbxTransmissionMode.Visible = false;
        } // end of InitialControl

        /// <summary>
        /// Refresh configuration of the form.
        /// </summary>
        private void RefreshConfiguration()
        {
            m_bIsModified = false;
            // Raised before any control is set, so the change handlers fired by this method don't
            // mark the page modified.
            m_bRefreshConfiguration = true;
            DataRow[] dRows;
            dRows = m_compMDB.dataSet.Ports.Select("ID = '" + m_ID.ToString() + "'");

            // Found
            if (dRows.Length == 1)
            {
                DataSetOPC.PortsRow dsRow;
                dsRow = (DataSetOPC.PortsRow)dRows[0];

                txtName.Text = dsRow.Name;

                for (int i = 0; i < fileNameComboBox.Items.Count; i++){
                    // Any mismatch clears the selection and a match stops the loop, so a stored
                    // file name that is not in the list leaves nothing selected.
                    if (dsRow.FileName == fileNameComboBox.Items[i].ToString()){
                        fileNameComboBox.SelectedIndex = i;
                        break;
                    }else{
                        fileNameComboBox.SelectedIndex = -1;
                    }
                }
                for (int i = 0; i < baudRateComboBox.Items.Count; i++){
                    if (dsRow.BaudRate.ToString() == baudRateComboBox.Items[i].ToString()){
                        baudRateComboBox.SelectedIndex = i;
                        break;
                    }else{
                        baudRateComboBox.SelectedIndex = -1;
                    }
                }

                if (dsRow.ParityScheme >=0 && dsRow.ParityScheme <= 2){
                    paritySchemeComboBox.SelectedIndex = dsRow.ParityScheme;
                }else{
                    paritySchemeComboBox.SelectedIndex = -1;
                }
                if (dsRow.StopBits >=0 && dsRow.StopBits <= 2){
                    stopBitsComboBox.SelectedIndex = dsRow.StopBits;
                }else{
                    stopBitsComboBox.SelectedIndex = -1;
                }
		
		        // These come after the scheme is set because selecting a scheme rewrites the
		        // parity checkbox, and the stored value has to be the last one written.
		        simulateCheckBox.Checked = dsRow.Simulate;
                parityCheckingCheckBox.Checked = dsRow.ParityChecking;
            	
		        // Give 7 and 8 from database to cbxDatabits SelectedIndex  Loading time
                if (dsRow.ByteSize == 7) {
                    cbxDatabits.SelectedIndex = 0;
                }
                else if (dsRow.ByteSize == 8) {
                    cbxDatabits.SelectedIndex = 1;
                }
                else {
                    cbxDatabits.SelectedIndex = -1;
                }
            	
                // Transmission Mode ASCII/RTU
                if (dsRow.TransmissionMode == 0){   //ASCII mode
                    rBtnASCII.Checked = true;
                }else{  // default is RTU
                    rBtnRTU.Checked = true;
                }
            }
            else
            {
                StatusLabelInfo.Text = "Failed to refresh configuration! .";
            }
            // The flag has to drop before the call below, otherwise IsModifiedState ignores it and
            // Apply/Restore stay as the change events left them.
            m_bRefreshConfiguration = false;
            IsModifiedState(false);

        }// end of RefreshConfiguration

        /// <summary>
        /// Set currency position by ID
        /// </summary>
        /// <param name="i_ID">Row ID.</param>
        public void SetCurrencyManagerPos(int i_ID)
        {
            // Switches the page to another row. Unsaved edits are overwritten without a prompt.
            m_ID = i_ID;
            RefreshConfiguration();
        }
        #endregion
        #region User Apply/Reset Control Function
        /// <summary>
        /// Apply dataset
        /// </summary>
        /// <returns>
        /// Return update is success or not.
        /// </returns>
        private bool ApplyDataSet()
        {
            DataRow[] dRows;
 
            string    sMessage;
            string    sCaption;

            try
            {
		        // Check input Name
		        if (!CheckInputName()) return false;
                // Exactly one row must match m_ID. None or several falls through to the error
                // below.
                dRows = m_compMDB.dataSet.Ports.Select("ID = '" + m_ID.ToString() + "'");
                if (dRows.Length == 1)
                {
                    DataSetOPC.PortsRow dsRow;
                    dsRow = (DataSetOPC.PortsRow)dRows[0];
	
			        // Check Same Name
                    for (int i=0; i < m_compMDB.dataSet.Ports.Rows.Count; i++){
				        // A clash counts only against other rows (different ID) under the same
				        // ParentID, so keeping the current name is allowed.
				        if ( (m_compMDB.dataSet.Ports[i].ID != m_ID) &&
					         (m_compMDB.dataSet.Ports[i].ParentID == dsRow.ParentID) &&
					         (txtName.Text  == m_compMDB.dataSet.Ports[i].Name) )
				            {
                                sMessage = "Can't update Port '\\\\"
						         + treeView.SelectedNode.Parent.FullPath + "\\"
						         + txtName.Text + "'. Port with the name you specified already exists. "
						         + "Specify a different Port name.";
                                sCaption = "Error";
                                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						        return false;
					        }
			        }
	    		
                    dsRow.BeginEdit();
                    dsRow.Name          = txtName.Text;
                    dsRow.FileName      = fileNameComboBox.SelectedItem.ToString();
                    // If a list was left without a selection because the stored value matched no
                    // item, SelectedItem is null and the exception is reported by the catch below.
                    dsRow.BaudRate      = Convert.ToInt32(baudRateComboBox.SelectedItem.ToString());
                    dsRow.ParityScheme  = paritySchemeComboBox.SelectedIndex;
                    dsRow.StopBits      = stopBitsComboBox.SelectedIndex;

			        dsRow.Simulate      = simulateCheckBox.Checked;
                    dsRow.ParityChecking = parityCheckingCheckBox.Checked;
			        dsRow.ByteSize       = Convert.ToInt32(cbxDatabits.SelectedItem.ToString());

                    if (rBtnASCII.Checked){
                        dsRow.TransmissionMode = 0;
                    }else{  // default is RTU
                        dsRow.TransmissionMode = 1;
                    }
                    dsRow.EndEdit();
                    if (m_compMDB.UpdateData_Ports()) {
				        m_compMDB.AddSequenceNum("$Ports");
				        m_compMDB.UpdateData_IDSequences();
                        IsModifiedState(false);
                        treeView.SelectedNode.Text = txtName.Text;
				        // Reloads the controls from the saved row, which also clears
				        // m_bIsModified.
				        RefreshConfiguration ();
                    }else{
                        sMessage = "Failed to apply setting.";
                        sCaption = "Error";
                        MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			            return false;
                    }
                }
                else
                {
                    sMessage = "Failed to apply setting. " +
                        "Can not get the information of database!";
                    sCaption = "Error";
                    MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			        return false;
                }
                return true;
           }
            catch (System.Exception ex) {
                sMessage = ex.Message;
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			    return false;
            }
        } // end of ApplyDataSet

        /// <summary>
        /// Display warning message when user enter a wrong name.
        /// </summary>
        /// <returns>
        /// Return name is acceptable or not.
        /// </returns>
        private bool CheckInputName()
        {
            string sMessage;
            string sCaption;

            // check name
            if (txtName.Text.Length == 0){
                sMessage = "Can't update Port '\\\\"
	                         + treeView.SelectedNode.Parent.FullPath + "\\<empty>'. "
	                         + "Value in field 'Name' is require.";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		        return false;
            }

            // Encoding.ASCII turns any non-ASCII character into '?' (63), so such characters fail
            // the checks. The first character must be a letter (65–90 or 97–122), so "1Port" is
            // rejected here.
            byte[] ascii_values = Encoding.ASCII.GetBytes(txtName.Text);
            if (((ascii_values[0] >= 65) && (ascii_values[0] <= 90)) ||
		        ((ascii_values[0] >= 97) && (ascii_values[0] <= 122))) {
            }else{
                sMessage = "Can't update Port '\\\\"
		                 + treeView.SelectedNode.Parent.FullPath + "\\"
		                 + txtName.Text + "'. Port name contain invalid character(s).";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		        return false;
	        }

	        // Every character must be a letter, a digit (48–57), '_' or a space. "Port_1 A"
	        // passes, and "Port-1" fails at '-'.
	        for (int i=0; i<txtName.Text.Length; i++) {
                ascii_values = Encoding.ASCII.GetBytes(txtName.Text.Substring(i, 1));
                if (((ascii_values[0] >= 65) && (ascii_values[0] <= 90)) ||
		            ((ascii_values[0] >= 97) && (ascii_values[0] <= 122)) ||
		            ((ascii_values[0] >= 48) && (ascii_values[0] <= 57)) ||
		            (ascii_values[0] == 95) ||   // "_" character
                    (ascii_values[0] == 32)){   // " " character
		        }else{
                    sMessage = "Can't update Port '\\\\"
			                     + treeView.SelectedNode.Parent.FullPath + "\\"
			                     + txtName.Text + "'. Port name contain invalid character(s).";
                    sCaption = "Error";
                    MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			        return false;
			    }
		    }
            return true;
        } // end of CheckInputName

        /// <summary>
        /// Set modified state of user control
        /// </summary>
        /// <param name="i_bModified">IsModified.</param>
        private void IsModifiedState(Boolean i_bModified)
        {
            // Setting controls from code fires the same change events as user edits, so while the
            // refresh flag is set those events must not enable Apply/Restore. m_bIsModified is
            // only ever raised here: passing false disables the buttons but leaves the flag for
            // the callers to clear.
            if (!m_bRefreshConfiguration){
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;
                if (i_bModified) m_bIsModified = true;
            }
        }

        /// <summary>
        /// Function click button of apply
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (m_IsNew) NewOne();
            else  ApplyDataSet();
        } // end of btnApply_Click

        /// <summary>
        /// Function click button of reset
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Remove control from treenode when user clic reset button first time.
            if (m_IsNew){
                // Cleared so the close handler won't offer to save. The parent is selected before
                // the node is removed, and a root node is never removed.
                m_bIsModified = false;
                treeView.SelectedNode = m_inTreeNode.Parent;
                if (m_inTreeNode.Parent != null) m_inTreeNode.Remove();
            }
            else
            {
                RefreshConfiguration();
            }
        } // end of btnReset_Click
        
        /// <summary>
        /// Event function of ParitySchemeComboBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void paritySchemeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);   // Set apply and reset to enable

            // The parity checkbox is hidden, so it only follows the scheme: index 0 ("None")
            // clears it, while "Odd" and "Even" set it. Setting it fires its own handler, which
            // again marks the page modified.
            if (paritySchemeComboBox.SelectedIndex == 0)        // 0 is " none" Scheme
            {   
                parityCheckingCheckBox.Checked = false;         // The value of enable will be false
            }
            else  parityCheckingCheckBox.Checked = true;        // The value of enable will be true
        }
        /// <summary>
        /// Event function of FileNameComboBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void fileNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of BaudRateComboBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void baudRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of StopBitsComboBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void stopBitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of parityCheckingCheckBox was changed
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void parityCheckingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of userSimulateCheckBox was changed
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void simulateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of nameTextBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        } // end of nameTextBox_TextChanged
        /// <summary>
        /// Key press event of TextBox
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }
        /// <summary>
        /// Key press event of ComboBox
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }
        /// <summary>
        /// Key press event of CheckBox
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void chbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }
        /// <summary>
        /// Press enter key event call function
        /// </summary>
        /// <param name="e">KeyPressEventArgs.</param>
        private void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {
            IsModifiedState(true);
            // If press Enter key, execute Apply function.
            if (e.KeyChar == '\r' && btnApply.Enabled){
                if (m_IsNew)    NewOne();
                else            ApplyDataSet();
            }
        }
        #endregion
        #region Initialize Configuration

        /// <summary>
        /// Initialize configuration, use when form create.
        /// </summary>
        private void InitialConfiguration()
        {
            // Initialization flag of RefreshConfiguration ==> true
            m_bRefreshConfiguration = true;

            if (m_inTreeNode.Parent != null){
                txtName.Text = UIclass.UniqueName(
                            m_inTreeNode.Parent, "NewPort");
            }else{
                txtName.Text = "NewPort";  // temp name for root
            }
            simulateCheckBox.Checked = false;

            fileNameComboBox.SelectedIndex = 0;
            baudRateComboBox.SelectedIndex = 3;
            stopBitsComboBox.SelectedIndex = 0;
            paritySchemeComboBox.SelectedIndex = 2;

            parityCheckingCheckBox.Checked = true;

            cbxDatabits.SelectedIndex = 0;

            m_bRefreshConfiguration = false;

            // Apply and Restore are enabled directly so a new port can be saved without any edit.
            // m_bIsModified stays false, so closing without edits discards the node without
            // asking.
            btnApply.Enabled = true;
            btnReset.Enabled = true;
            m_bIsModified = false;
        }

        /// <summary>
        /// Focus on txtName control.
        /// </summary>
        public void Focus_txtName(){
            txtName.Focus();
        }
        
        /// <summary>
        /// On form closed
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">FormClosedEventArgs.</param>
        private void FormPorts_FormClosed(object sender, FormClosedEventArgs e)
        {
            /* Default when user click form x.
             * If m_IsNew is true and focus are of this page, then three conditions occur:
             * 1. If user does not enter initial value, popup dialog to tell users 
             *    should give positive integer value.
             * 2. If all of initial values are right, popup dialog to tell users 
             *    need apply or not.
             * 2.1 If user select yes, then form will NewOne.
             * 2.2 If user select no, then form will refresh tree view,
             *     and select parent node, don't add node to tree view.
             */
	        if (m_IsNew == true){
                // This must run before the removal below. A successful NewOne clears m_IsNew and
                // the node is kept. If the user declines, nothing was edited, or the insert fails,
                // m_IsNew stays true and the unsaved node is taken out of the tree.
                ConfirmApply();
	        }
            // Clear not complete node when the from still create.
            if (m_IsNew){
                treeView.BeginUpdate();
                // BeginUpdate/EndUpdate keep the tree from redrawing during the removal. A root
                // node is left in place.
                if (m_inTreeNode.Parent != null) m_inTreeNode.Remove();
                treeView.EndUpdate();
            }
        }
        /// <summary>
        /// Let user choose save the new setting or not.
        /// </summary>
        private void ConfirmApply()
        {
            string sMessage;
            string sCaption;
            if (m_bIsModified){
                sMessage = "The data has been changed.\nDo you want to save the changes?";
                sCaption = "Confirm";
                if (MessageBox.Show(sMessage, sCaption, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
			        // If it is new then add record
			        if (m_IsNew){  NewOne(); 
                    }else{
				        ApplyDataSet(); 
                    }
                }
            }//end if (m_bIsModified)
        }// end of ConfirmApply
        #endregion
        #region New One

        /// <summary>
        /// Insert new data of port
        /// </summary>
        /// <returns>
        /// Insert success of fail
        /// </returns>
        private Boolean NewOne()
        {
            // Insert port name define
            try
            {
                string sMessage;
                string sCaption;

                if (!CheckInputName()) return false;

                // Unlike the update path, an insert compares against every port name regardless of
                // parent. New rows always get ParentID 1.
                for (int i=0; i<m_compMDB.dataSet.Ports.Rows.Count; i++){
                    if (txtName.Text == m_compMDB.dataSet.Ports[i].Name){
                        sMessage = "Can't insert Port '\\\\"
                                + treeView.SelectedNode.Parent.FullPath + "\\"
                                + txtName.Text + "'. Port with the name you specified already exists. "
                                + "Specify a different Port name.";
                        sCaption = "Error";
                        MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                DataSetOPC.IDSequencesDataTable iDSequencesDataTable;
                DataSetOPC.PortsDataTable portsDataTable;
                DataSetOPC.PortsRow nRow;

                iDSequencesDataTable = m_compMDB.dataSet.IDSequences;
                portsDataTable = m_compMDB.dataSet.Ports;

                nRow = portsDataTable.NewPortsRow();
                nRow.BeginEdit();
                {
                    nRow.Name           = txtName.Text;
                    nRow.FileName       = fileNameComboBox.SelectedItem.ToString();
                    nRow.BaudRate       = Convert.ToInt32(baudRateComboBox.SelectedItem.ToString());
                    nRow.ParityScheme   = paritySchemeComboBox.SelectedIndex;
                    nRow.StopBits       = stopBitsComboBox.SelectedIndex;
                    nRow.Simulate       = simulateCheckBox.Checked;
                    nRow.ParityChecking = parityCheckingCheckBox.Checked;

                    DataSetOPC.IDSequencesRow iDrow;

                    //ID  * max + 1
                    iDrow = iDSequencesDataTable.FindBySeqName("Ports");
                    nRow.ID = iDrow.ID;
                    iDrow.ID++; // += 1;
                    nRow.ParentID = 1;
                    //Sequence  * max + 1
                    iDrow = iDSequencesDataTable.FindBySeqName("$Ports");
                    nRow.Sequence = iDrow.ID;
                    iDrow.ID++; // += 1;
                    // The counters are saved before the port row, so a later failure to save the
                    // row still leaves them advanced.
                    m_compMDB.UpdateData_IDSequences();

                }
                if (rBtnASCII.Checked){
                    nRow.TransmissionMode = 0;
                }else{  // RTU
                    nRow.TransmissionMode = 1;
                }
                nRow.ByteSize    = Convert.ToInt32(cbxDatabits.SelectedItem.ToString());
                // Flow control is not editable on this page, so new rows always start with these
                // values.
                nRow.OutxCtsFlow = false;
                nRow.RtsControl  = 0;
                nRow.EndEdit();

                portsDataTable.AddPortsRow(nRow);
                if (m_compMDB.UpdateData_Ports())
                {
                    IsModifiedState(false);
                    // RefreshConfiguration and later updates look the row up by this ID, and the
                    // node Tag carries the same value.
                    m_ID = nRow.ID;  
	                // 插入成功將樹狀結構文字修改乘正常
                    m_inTreeNode.Text               = txtName.Text;
                    m_inTreeNode.NodeFont           =  new Font(treeView.Font, FontStyle.Regular);
                    m_inTreeNode.ImageIndex         = (int)ImgList_TreeView.Ports;
                    m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Ports;
                    m_inTreeNode.Tag = m_ID;
                    // Cleared before RefreshConfiguration, so Apply now updates this row and
                    // closing no longer removes the node.
                    m_IsNew          = false;
                    RefreshConfiguration();
                    
                    if(UpdateRibbon != null)
                    {
                        // Raise the event by invoking 
                        // the delegate. 
                        UpdateRibbon();
                    }
                }else{
                    portsDataTable.RemovePortsRow(nRow);
                    sMessage = "Failed to add new port.";
                    sCaption = "Error";
                    MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			        return false;
                }
                return true;
            }catch(System.Exception ex){
                string sMessage = ex.Message;
                string sCaption = "Exception";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        } // end of NewOne

        /// <summary>
        /// To get the default string of new port
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns>
        /// Default string of PORT.
        /// </returns>
        public static string DefaultNewString(string name)
        { 
            // Nine comma-separated fields in the order NewOneByString reads them: a fixed first
            // field, then name, simulate, file name, baud rate, data bits, parity checking, parity
            // scheme and stop bits. The values match the form's defaults: 9600, 7 data bits,
            // parity on, Even, one stop bit (stop bits are written as their stored index, 0).
            string ret_str="";
            ret_str += @"\\Fatek Space,";
            ret_str += name + ",";
            ret_str += @"No,";
            ret_str += @"\\.\COM1,";
            ret_str += "9600,";
            ret_str += "7,";
            ret_str += "Yes,";
            ret_str += "Even,";
            ret_str += "0";
            return ret_str;
        }
        /// <summary>
        /// New a port setting by setting string
        /// </summary>
        /// <param name="strParameters">String parameter.</param>
        /// <param name="compMDB">Object of CompMDB class.</param>
        /// <returns>
        /// Return new is success or not.
        /// </returns>
        public static bool NewOneByString(string strParameters, ref CompMDB compMDB)
        {
            string[] strPorts;

            // Insert port name define
            try
            {
                // The split is on ',' alone, so no field may contain a comma. Fewer than nine
                // fields is rejected, and extra ones are ignored.
                strPorts = strParameters.Split(',');

                // check strPorts lenght is true
                if (strPorts.Length < 9){
                    return false;
                }

                string strName          = strPorts[0];
                string strDisplayName   = strPorts[1];
                string strSimulate      = strPorts[2];
                string strFileName      = strPorts[3];
                string strBaudRate      = strPorts[4];
                string strByteSize      = strPorts[5];
                string strParityChecking = strPorts[6];
                string strParityScheme  = strPorts[7];
                string strStopBits      = strPorts[8];

                for (int i = 0; i < compMDB.dataSet.Ports.Rows.Count; i++)
                {
                    // A duplicate name returns false without a message, as does any conversion or
                    // lookup failure caught below.
                    if (strDisplayName == compMDB.dataSet.Ports[i].Name)
                    {
                        return false;
                    }
                }
                DataSetOPC.IDSequencesDataTable iDSequencesDataTable;
                DataSetOPC.PortsDataTable portsDataTable;
                DataSetOPC.PortsRow nRow;
                iDSequencesDataTable = compMDB.dataSet.IDSequences;
                portsDataTable = compMDB.dataSet.Ports;

                nRow = portsDataTable.NewPortsRow();
                nRow.BeginEdit();
                {
                    nRow.Name           = strDisplayName;
                    nRow.FileName       = strFileName;
                    nRow.BaudRate       = Convert.ToInt32(strBaudRate);
                    nRow.ParityScheme   = CompMDB.GetIndex_ParityScheme(strParityScheme);
                    nRow.StopBits       = Convert.ToInt32(strStopBits);
                    nRow.Simulate       = CompMDB.GetIndex_YesNo(strSimulate);
                    nRow.ParityChecking = CompMDB.GetIndex_YesNo(strParityChecking);

                    DataSetOPC.IDSequencesRow iDrow;

                    //ID  * max + 1
                    iDrow = iDSequencesDataTable.FindBySeqName("Ports");
                    nRow.ID = iDrow.ID;
                    iDrow.ID++; // += 1;
                    nRow.ParentID = 1;
                    //Sequence  * max + 1
                    iDrow = iDSequencesDataTable.FindBySeqName("$Ports");
                    nRow.Sequence = iDrow.ID;
                    iDrow.ID++; // += 1;
                    compMDB.UpdateData_IDSequences();

                }
                // The string has no mode field, so ports added this way are always RTU.
                nRow.TransmissionMode = 1;  // TransmissionMode defult RTU
                nRow.ByteSize = Convert.ToInt32(strByteSize);
                nRow.OutxCtsFlow = false;
                nRow.RtsControl = 0;
                nRow.EndEdit();

                portsDataTable.AddPortsRow(nRow);
                if (!compMDB.UpdateData_Ports()) return false;

                return true;
            }catch {
                return false;
            }
        }
        private void rBtnRTU_CheckedChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }

        #endregion
       private void SetupIcons()
       {
           pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_COMPort);
       }
    }
}
