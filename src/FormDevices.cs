using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Ralmerio.CompOPC;

namespace IxviRa
{
    /// <summary>
    /// Settings page of a device (a PLC station) under a port.
    /// </summary>
    public partial class FormDevices : Form
    {
        #region FormDevices Member Variables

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
        /// Initialize FormDevices class by database setting
        /// </summary>
        /// <param name="i_compMDB">Object of compMDB class.</param>
        /// <param name="i_treeView">Object of TreeView class.</param>
        /// <param name="i_StatusLabelInfo">Object of StatusLabelInfo class.</param>
        /// <param name="i_ID">ID of database.</param>
        public FormDevices(ref CompMDB            i_compMDB,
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
            m_inTreeNode     = treeView.SelectedNode;
            m_IsNew          = false;
        }

        /// <summary>
        /// Initialize FormDevices class for a new device; the selected node is its placeholder.
        /// </summary>
        /// <param name="i_compMDB">Object of CompMDB class.</param>
        /// <param name="i_treeView">Object of TreeView class.</param>
        /// <param name="i_StatusLabelInfo">Object of StatusLabelInfo class.</param>
        public FormDevices(ref CompMDB            i_compMDB,
                           ref TreeView           i_treeView,
                           ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();

            m_compMDB           = i_compMDB;
            treeView            = i_treeView;
            StatusLabelInfo     = i_StatusLabelInfo;
            m_ID                = -1;
            m_inTreeNode        = treeView.SelectedNode;
            m_IsNew = true;
        }
        #endregion

        #region Initiaization Function
        /// <summary>
        /// Form load function
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void FormDevices_Load(object sender, EventArgs e)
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
                string sMessage = ex.Message;
                string sCaption = "Exception";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end of FormDevices_Load

        /// <summary>
        /// Refresh configuration of the form.
        /// </summary>
        private void RefreshConfiguration()
        {
            m_bIsModified = false;
            m_bRefreshConfiguration = true;
            DataRow[] dRows;
            dRows = m_compMDB.dataSet.Devices.Select("ID = '" + m_ID.ToString() + "'");

            // Found
            if (dRows.Length == 1)
            {
                DataSetOPC.DevicesRow dsRow;
                dsRow = (DataSetOPC.DevicesRow)dRows[0];

                txtName.Text               = dsRow.Name;
                simulateCheckBox.Checked   = dsRow.Simulate;
                txtStationNo.Text          = dsRow.Address.ToString();
                txtReadTimeout.Text        = dsRow.ReadTimeout.ToString();
                txtWriteTimeout.Text       = dsRow.WriteTimeout.ToString();
                txtTimeoutsToSuspend.Text  = dsRow.TimeoutsToSuspend.ToString();
                txtSuspendPeriod.Text      = dsRow.SuspendPeriod.ToString();
            }
            else
            {
                StatusLabelInfo.Text = "Failed to refresh configuration! .";
            }
            m_bRefreshConfiguration = false;
            IsModifiedState(false);

        }// end of RefreshConfiguration

        /// <summary>
        /// Set currency position by ID
        /// </summary>
        /// <param name="i_ID">Row ID.</param>
        public void SetCurrencyManagerPos(int i_ID)
        {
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
                // Check input Name and numbers
                if (!CheckInputName()) return false;
                dRows = m_compMDB.dataSet.Devices.Select("ID = '" + m_ID.ToString() + "'");
                if (dRows.Length == 1)
                {
                    DataSetOPC.DevicesRow dsRow;
                    dsRow = (DataSetOPC.DevicesRow)dRows[0];

                    // Check Same Name under the same port
                    for (int i=0; i < m_compMDB.dataSet.Devices.Rows.Count; i++){
                        if ( (m_compMDB.dataSet.Devices[i].ID != m_ID) &&
                             (m_compMDB.dataSet.Devices[i].ParentID == dsRow.ParentID) &&
                             (txtName.Text  == m_compMDB.dataSet.Devices[i].Name) )
                            {
                                sMessage = "Can't update Device '\\\\"
                                         + treeView.SelectedNode.Parent.FullPath + "\\"
                                         + txtName.Text + "'. Device with the name you specified already exists. "
                                         + "Specify a different Device name.";
                                sCaption = "Error";
                                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                    }

                    dsRow.BeginEdit();
                    dsRow.Name              = txtName.Text;
                    dsRow.Simulate          = simulateCheckBox.Checked;
                    dsRow.Address           = Convert.ToInt32(txtStationNo.Text);
                    dsRow.ReadTimeout       = Convert.ToInt32(txtReadTimeout.Text);
                    dsRow.WriteTimeout      = Convert.ToInt32(txtWriteTimeout.Text);
                    dsRow.TimeoutsToSuspend = Convert.ToInt32(txtTimeoutsToSuspend.Text);
                    dsRow.SuspendPeriod     = Convert.ToInt32(txtSuspendPeriod.Text);
                    dsRow.EndEdit();
                    if (m_compMDB.UpdateData_Devices()) {
                        m_compMDB.AddSequenceNum("$Devices");
                        m_compMDB.UpdateData_IDSequences();
                        IsModifiedState(false);
                        treeView.SelectedNode.Text = txtName.Text;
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
        /// Display warning message when user enter a wrong name or number.
        /// </summary>
        /// <returns>
        /// Return input is acceptable or not.
        /// </returns>
        private bool CheckInputName()
        {
            string sMessage;
            string sCaption;

            // check name
            if (txtName.Text.Length == 0){
                sMessage = "Can't update Device '\\\\"
                             + treeView.SelectedNode.Parent.FullPath + "\\<empty>'. "
                             + "Value in field 'Name' is require.";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The first character must be a letter, the others letters, digits, '_' or spaces,
            // as for ports and folders.
            byte[] ascii_values = Encoding.ASCII.GetBytes(txtName.Text);
            if (((ascii_values[0] >= 65) && (ascii_values[0] <= 90)) ||
                ((ascii_values[0] >= 97) && (ascii_values[0] <= 122))) {
            }else{
                sMessage = "Can't update Device '\\\\"
                         + treeView.SelectedNode.Parent.FullPath + "\\"
                         + txtName.Text + "'. Device name contain invalid character(s).";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            for (int i=0; i<txtName.Text.Length; i++) {
                ascii_values = Encoding.ASCII.GetBytes(txtName.Text.Substring(i, 1));
                if (((ascii_values[0] >= 65) && (ascii_values[0] <= 90)) ||
                    ((ascii_values[0] >= 97) && (ascii_values[0] <= 122)) ||
                    ((ascii_values[0] >= 48) && (ascii_values[0] <= 57)) ||
                    (ascii_values[0] == 95) ||   // "_" character
                    (ascii_values[0] == 32)){   // " " character
                }else{
                    sMessage = "Can't update Device '\\\\"
                             + treeView.SelectedNode.Parent.FullPath + "\\"
                             + txtName.Text + "'. Device name contain invalid character(s).";
                    sCaption = "Error";
                    MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Every number is required; a non-numeric one makes Convert.ToInt32 throw into the
            // caller's catch.
            if (txtStationNo.Text.Length == 0 || txtReadTimeout.Text.Length == 0 ||
                txtWriteTimeout.Text.Length == 0 || txtTimeoutsToSuspend.Text.Length == 0 ||
                txtSuspendPeriod.Text.Length == 0){
                sMessage = "Please enter an integer.";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int iValue = Convert.ToInt32(txtStationNo.Text);
            if (iValue < 1 || iValue > 255){
                sMessage = "Please enter an integer between 1 and 255.";
                sCaption = "Error";
                MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtStationNo.Focus();
                return false;
            }
            TextBox[] txtTimes = { txtReadTimeout, txtWriteTimeout, txtTimeoutsToSuspend, txtSuspendPeriod };
            foreach (TextBox txt in txtTimes){
                iValue = Convert.ToInt32(txt.Text);
                if (iValue < 0 || iValue > 65535){
                    sMessage = "Please enter an integer between 0 and 65535.";
                    sCaption = "Error";
                    MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txt.Focus();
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
        /// Event function of a checkbox was changed
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void simulateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
        /// <summary>
        /// Event function of a TextBox was change.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }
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
                            m_inTreeNode.Parent, "NewDevice");
            }else{
                txtName.Text = "NewDevice";  // temp name for root
            }
            // The same defaults as DefaultNewString writes.
            simulateCheckBox.Checked  = false;
            txtStationNo.Text         = "1";
            txtReadTimeout.Text       = "1000";
            txtWriteTimeout.Text      = "1000";
            txtTimeoutsToSuspend.Text = "3";
            txtSuspendPeriod.Text     = "10000";

            m_bRefreshConfiguration = false;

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
        private void FormDevices_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_IsNew == true){
                ConfirmApply();
            }
            // Clear not complete node when the from still create.
            if (m_IsNew){
                treeView.BeginUpdate();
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
        /// Insert new data of device
        /// </summary>
        /// <returns>
        /// Insert success of fail
        /// </returns>
        private Boolean NewOne()
        {
            try
            {
                string sMessage;
                string sCaption;

                if (!CheckInputName()) return false;

                // The parent node is the port; its Tag is the port ID.
                int iPortID = (int)m_inTreeNode.Parent.Tag;
                for (int i=0; i<m_compMDB.dataSet.Devices.Rows.Count; i++){
                    if (m_compMDB.dataSet.Devices[i].ParentID == iPortID &&
                        txtName.Text == m_compMDB.dataSet.Devices[i].Name){
                        sMessage = "Can't insert Device '\\\\"
                                + treeView.SelectedNode.Parent.FullPath + "\\"
                                + txtName.Text + "'. Device with the name you specified already exists. "
                                + "Specify a different Device name.";
                        sCaption = "Error";
                        MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                DataSetOPC.DevicesRow nRow = NewDevicesRow(m_compMDB, iPortID, txtName.Text,
                    simulateCheckBox.Checked,
                    Convert.ToInt32(txtStationNo.Text),
                    Convert.ToInt32(txtReadTimeout.Text),
                    Convert.ToInt32(txtWriteTimeout.Text),
                    Convert.ToInt32(txtTimeoutsToSuspend.Text),
                    Convert.ToInt32(txtSuspendPeriod.Text));

                if (m_compMDB.UpdateData_Devices())
                {
                    IsModifiedState(false);
                    m_ID = nRow.ID;
                    m_inTreeNode.Text               = txtName.Text;
                    m_inTreeNode.NodeFont           =  new Font(treeView.Font, FontStyle.Regular);
                    m_inTreeNode.ImageIndex         = (int)ImgList_TreeView.Devices;
                    m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Devices;
                    m_inTreeNode.Tag = m_ID;
                    m_IsNew          = false;
                    RefreshConfiguration();

                    if(UpdateRibbon != null)
                    {
                        UpdateRibbon();
                    }
                }else{
                    m_compMDB.dataSet.Devices.RemoveDevicesRow(nRow);
                    sMessage = "Failed to add new device.";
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
        /// Appends a device row under the port iPortID with the next "Devices" ID and "$Devices"
        /// sequence; the counters are saved, the row itself is left for the caller to save.
        /// Template use is off, as the page does not show it.
        /// </summary>
        private static DataSetOPC.DevicesRow NewDevicesRow(CompMDB compMDB, int iPortID, string strName,
            bool bSimulate, int iAddress, int iReadTimeout, int iWriteTimeout, int iTimeoutsToSuspend, int iSuspendPeriod)
        {
            DataSetOPC.IDSequencesDataTable iDSequencesDataTable = compMDB.dataSet.IDSequences;
            DataSetOPC.DevicesDataTable devicesDataTable = compMDB.dataSet.Devices;
            DataSetOPC.DevicesRow nRow = devicesDataTable.NewDevicesRow();
            nRow.BeginEdit();
            nRow.Name              = strName;
            nRow.Simulate          = bSimulate;
            nRow.Address           = iAddress;
            nRow.ReadTimeout       = iReadTimeout;
            nRow.WriteTimeout      = iWriteTimeout;
            nRow.TimeoutsToSuspend = iTimeoutsToSuspend;
            nRow.SuspendPeriod     = iSuspendPeriod;
            nRow.UseTemplateSimple = false;
            nRow.UseTemplateParam  = false;
            nRow.StartingAddressBase = 0;

            DataSetOPC.IDSequencesRow iDrow;
            //ID  * max + 1
            iDrow = iDSequencesDataTable.FindBySeqName("Devices");
            nRow.ID = iDrow.ID;
            iDrow.ID++;
            nRow.ParentID = iPortID;
            //Sequence  * max + 1
            iDrow = iDSequencesDataTable.FindBySeqName("$Devices");
            nRow.Sequence = iDrow.ID;
            iDrow.ID++;
            compMDB.UpdateData_IDSequences();
            nRow.EndEdit();

            // Appended, so callers find the new device as the last row.
            devicesDataTable.AddDevicesRow(nRow);
            return nRow;
        }

        /// <summary>
        /// To get the default string of new device
        /// </summary>
        /// <param name="portPath">Path of the port, e.g. \\Fatek Space\\Port0.</param>
        /// <param name="name">Name.</param>
        /// <returns>
        /// Default string of device, with the form's defaults.
        /// </returns>
        public static string DefaultNewString(string portPath, string name)
        {
            // The fields NewOneByString reads: port path, name, simulate, station no., read
            // timeout, write timeout, timeouts to suspend, suspend period, then delay, IP and
            // port as the export writes them.
            string ret_str="";
            ret_str += portPath + ",";
            ret_str += name + ",";
            ret_str += "No,";
            ret_str += "1,";
            ret_str += "1000,";
            ret_str += "1000,";
            ret_str += "3,";
            ret_str += "10000,";
            ret_str += "0,";
            ret_str += "192.168.0.168,";
            ret_str += "52";
            return ret_str;
        }
        /// <summary>
        /// New a device by setting string, creating its port when missing.
        /// </summary>
        /// <param name="strParameters">String parameter.</param>
        /// <param name="compMDB">Object of CompMDB class.</param>
        /// <returns>
        /// Return new is success or not.
        /// </returns>
        public static bool NewOneByString(string strParameters, ref CompMDB compMDB)
        {
            try
            {
                // \\Fatek Space\\<Port>,Name,Simulate,StationNo,ReadTimeout,WriteTimeout,
                // TimeoutsToSuspend,SuspendPeriod,Delay,IP,Port. The last three belong to
                // network devices and are not read here.
                string[] strDevices = strParameters.Split(',');
                if (strDevices.Length < 8){
                    return false;
                }

                // A path without a port part (network format) means the port "NewPort", as in
                // FormFolders.NewOneByString.
                string[] strLocation = strDevices[0].Split(new string[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);
                if (strLocation.Length < 1 || strLocation[0] != "Fatek Space"){
                    return false;
                }
                string strPortName = "NewPort";
                if (strLocation.Length > 1){
                    strPortName = strLocation[1];
                }
                string strName = strDevices[1];

                int iPortID = -1;
                for (int i = 0; i < compMDB.dataSet.Ports.Rows.Count; i++){
                    if (compMDB.dataSet.Ports[i].Name == strPortName){
                        iPortID = compMDB.dataSet.Ports[i].ID;
                        break;
                    }
                }
                if (iPortID == -1){
                    if (!FormPorts.NewOneByString(FormPorts.DefaultNewString(strPortName), ref compMDB)){
                        return false;
                    }
                    if (compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].Name == strPortName){
                        iPortID = compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].ID;
                    }else{
                        return false;
                    }
                }

                // A duplicate name under the same port returns false without a message.
                for (int i = 0; i < compMDB.dataSet.Devices.Rows.Count; i++){
                    if (compMDB.dataSet.Devices[i].ParentID == iPortID &&
                        compMDB.dataSet.Devices[i].Name == strName){
                        return false;
                    }
                }

                NewDevicesRow(compMDB, iPortID, strName,
                    CompMDB.GetIndex_YesNo(strDevices[2]),
                    Convert.ToInt32(strDevices[3]),
                    Convert.ToInt32(strDevices[4]),
                    Convert.ToInt32(strDevices[5]),
                    Convert.ToInt32(strDevices[6]),
                    Convert.ToInt32(strDevices[7]));
                if (!compMDB.UpdateData_Devices()) return false;

                return true;
            }catch {
                return false;
            }
        }
        #endregion
       private void SetupIcons()
       {
           pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_FBsPLC);
       }
    }
}
