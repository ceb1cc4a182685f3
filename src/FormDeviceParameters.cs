/*
 * A WinForms editor that loads one DeviceParameters row from the shared CompMDB dataset into its
 * controls, tracks user edits and writes them back, or inserts a new row for a placeholder tree
 * node. The constructor used sets m_IsNew, and Load then fills the controls either with defaults
 * (InitialConfiguration) or from the row matching m_ID (RefreshConfiguration). Every change event
 * goes through IsModifiedState, which ignores changes while m_bRefreshConfiguration is set by code
 * that fills the controls. Apply, Enter and the closing prompt send new forms to NewOne and
 * existing ones to ApplyDataSet. A successful NewOne switches the form into edit mode; a form
 * closed while still new removes its placeholder node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using  Ralmerio.CompOPC;
using System.Drawing;

namespace IxviRa
{
    /// <summary>
    /// Edits one set of device parameters (the largest request of each kind, word and bit
    /// swapping), or creates one for a placeholder node.
    /// </summary>
    public  partial  class FormDeviceParameters : Form
    {
        //===========================================================================
        #region "Private "

        private int m_ID;                           // For win document ID

        /// <summary>
        /// Shared tree; its current SelectedNode supplies the parent path in error messages and is
        /// renamed after an update.
        /// </summary>
        private TreeView    treeView;               // TreeView pointer
        private ToolStripStatusLabel StatusLabelInfo;

        /// <summary>
        /// Data access object; its dataSet holds the DeviceParameters and IDSequences tables, and
        /// its UpdateData_* methods persist them.
        /// </summary>
        private CompMDB m_compMDB;
        /// <summary>
        /// True while code fills the controls, so the change events it fires are not counted as
        /// user edits.
        /// </summary>
        private bool m_bRefreshConfiguration;

        /// <summary>
        /// True from the second constructor until NewOne succeeds; it chooses between inserting and
        /// updating.
        /// </summary>
        private bool m_IsNew;       // Is New or old
        /// <summary>
        /// Node selected at construction; in new mode it is the placeholder that NewOne restyles,
        /// or that Reset or closing removes.
        /// </summary>
        private TreeNode m_inTreeNode   ; // In tree node
        /// <summary>
        /// Set only through IsModifiedState and cleared after loading; ConfirmApply reads it to
        /// decide whether to prompt.
        /// </summary>
        private bool m_bIsModified;  // Is modified by user

        #endregion

        //  FormDeviceParameters
        //************************************************************************
        public FormDeviceParameters(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
        {
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;

            m_ID = i_ID;
            // The node is captured now, while ApplyDataSet later uses treeView.SelectedNode as it
            // is at that moment.
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = false;

            m_bIsModified = false;
        }

        //  FormDeviceParameters
        //************************************************************************
        public FormDeviceParameters(ref CompMDB i_compMDB, ref TreeView i_treeView,
                                    ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;

            // -1 means no row yet; NewOne replaces it with the inserted row's ID.
            m_ID = -1;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = true;

            m_bIsModified = false;
        }

        //  FormDeviceParameters_Load
        //************************************************************************
        private  void FormDeviceParameters_Load(object sender, EventArgs e)
        {
            // Called outside the try, so a failure here is not shown by the handler below.
            SetupIcons();

            try
            {
                if(m_IsNew)
                {
                    InitialConfiguration();
                }
                else
                    RefreshConfiguration();

            }
            catch(Exception Ex)
            {
                string strE = Ex.Message;
                string strCaption = "Exception";
                 MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
            }

        }

        //  RefreshConfiguration
        //**********************************************************************
        private void RefreshConfiguration()
        {
            m_bIsModified = false;
            m_bRefreshConfiguration = true;

           // The filter quotes the ID, e.g. m_ID 7 gives "ID = '7'". Exactly one match fills the
           // controls; zero or several leave them unchanged and only set the status text.
           DataRow[] drs = m_compMDB.dataSet.DeviceParameters.Select("ID = '" + m_ID.ToString() + "'");
           if (drs.Length == 1)
           {
               DataSetOPC.DeviceParametersRow row = (DataSetOPC.DeviceParametersRow)drs[0];

               txtName.Text = row.Name;
               // A NumericUpDown throws ArgumentOutOfRangeException for a value outside its
               // Minimum and Maximum, which ends this method early and reaches the caller's
               // handler.
               numUD_ReadCoils.Value = row.ReadCoilStatus_MaxCoils;
               numUD_ReadInputs.Value = row.ReadInputStatus_MaxInputs;
               numUD_ReadHolding.Value = row.ReadHoldingRegisters_MaxRegisters;
               numUD_ReadInputRegisters.Value = row.ReadInputRegisters_MaxRegisters;
               numUD_WriteCoils.Value = row.ForceMultipleCoils_MaxCoils;
               numUD_WriteRegisters.Value = row.LoadMultipleRegisters_MaxRegisters;
               chbxWordSwap.Checked = row.WordSwap;
               chbxSwapBits.Checked = row.SwapBits;
           }
           else
           {
               StatusLabelInfo.Text = "Failed to refresh configuration! .";
           }

           // Cleared only after all controls are filled, so later edits by the user count as
           // modifications.
           m_bRefreshConfiguration = false;

           IsModifiedState(false);
        }
        /// <summary>
        /// Lets the owner point the form at another row ID and reload it; m_IsNew is not changed.
        /// </summary>
        public void SetCurrencyManagerPos(int i_ID)
        {
             m_ID = i_ID;
             RefreshConfiguration();
        }

        private void IsModifiedState(bool i_bModified)
        {
            if (m_bRefreshConfiguration == false)
            {
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;

                // Only ever sets the flag; clearing happens in RefreshConfiguration and
                // InitialConfiguration.
                if (i_bModified == true) // able to save 
                    m_bIsModified = true;
            }

        }

        //  SetRow
        //*******************************************************************
        private void SetRow(DataSetOPC.DeviceParametersRow row)
        {
            // Numeric values come from decimal controls and are cast to int; the callers wrap this
            // in BeginEdit/EndEdit.
            row.Name = txtName.Text;
            row.ReadCoilStatus_MaxCoils = (int)numUD_ReadCoils.Value;
            row.ReadInputStatus_MaxInputs = (int)numUD_ReadInputs.Value;
            row.ReadHoldingRegisters_MaxRegisters = (int)numUD_ReadHolding.Value;
            row.ReadInputRegisters_MaxRegisters = (int)numUD_ReadInputRegisters.Value;
            row.ForceMultipleCoils_MaxCoils = (int)numUD_WriteCoils.Value;
            row.LoadMultipleRegisters_MaxRegisters = (int)numUD_WriteRegisters.Value;
            row.WordSwap = chbxWordSwap.Checked;
            row.SwapBits = chbxSwapBits.Checked;
        }

        //  ApplyDataSet
        //*******************************************************************
        private bool ApplyDataSet()
        {
             try
             {
                  // An empty name is rejected before any row lookup.
                  if (CheckInputName() == false)
                        return false;

                 DataRow[] drs = m_compMDB.dataSet.DeviceParameters.Select("ID = '" + m_ID.ToString() + "'");
                 if (drs.Length == 1)
                 {
                       DataSetOPC.DeviceParametersRow row = (DataSetOPC.DeviceParametersRow)drs[0];

                       //check same name exist? 
                       for (int i = 0; i < m_compMDB.dataSet.DeviceParameters.Rows.Count; i++)
                       {
                           DataSetOPC.DeviceParametersRow otherRow = m_compMDB.dataSet.DeviceParameters[i];
                           // Names must be unique only among rows with the same ParentID,
                           // excluding this row. Renaming row 5 to the name held by row 8 under
                           // the same parent is refused, while the same name under another parent
                           // is accepted.
                           if (otherRow.ID != m_ID && otherRow.ParentID == row.ParentID && txtName.Text == otherRow.Name) // found same name
                           {
                               string strE = "Can't update DeviceParameters '\\\\"
                                                  + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                               "'. DeviceParameters with the name you specified already exists. Specify a different DeviceParameters name.";
                               string strCaption = "Error";

                               MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Stop);
                               return false;
                           }
                       }

                     row.BeginEdit();
                     SetRow(row);
                     row.EndEdit();

                     // After the row is saved, the "$DeviceParameters" sequence is advanced and
                     // IDSequences persisted, then the tree text and controls are refreshed.
                     if (m_compMDB.UpdateData_DeviceParameters() == true)  
                     {
                         m_compMDB.AddSequenceNum("$DeviceParameters");
                         m_compMDB.UpdateData_IDSequences(); //update database

                         IsModifiedState(false); 

                         // Renames the currently selected node, not m_inTreeNode.
                         treeView.SelectedNode.Text = txtName.Text;

                         // Reloads the controls from the saved row, which also disables Apply and
                         // Reset again.
                         RefreshConfiguration(); 
                     }
                     else
                     {
                         string strE = "Failed to apply setting.";
                         string strCaption = "Error";

                         MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Stop);
                        return false;
                     }
                 }
                else 
                {
                       string strE = "Failed to apply setting. Can not get the information of database!";
                       string strCaption = "Error";

                       MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                       return false;
                }
                   return true;
              }
              catch  (Exception Ex )
              {
                string strE = Ex.Message;
                string strCaption = "Error";

                MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                 return false;
              }

        }

       //  CheckInputName
       //***************************************************************
       private bool CheckInputName()
       {
            // Only a zero-length name fails; a name of spaces passes.
            if (txtName.Text.Length == 0)
            {
                string strE = "Can't update DeviceParameters '\\\\"
                                               + treeView.SelectedNode.Parent.FullPath + "\\" + "<empty>" +
                                             "'. Value in field 'Name' is require.";
                string strCaption = "Error";

                MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                     MessageBoxIcon.Stop);
                return false;
            }

            return true; 
       }

      // txt_TextChanged
      //***************************************************************
      private void txt_TextChanged(object sender, EventArgs e)
      {
            // Text changes made while the form fills itself also arrive here, and IsModifiedState
            // drops them while m_bRefreshConfiguration is set.
            IsModifiedState(true);
      }

     // numUD_ValueChanged
     //********************************************************************
      private void numUD_ValueChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }

     //  chbx_CheckStateChanged
     //***********************************************************************
      private void chbx_CheckStateChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }

     //  ctlKeyPressEnterApply
     //***********************************************************************
        private void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {
            // Runs before the Enter test, so any key press, Enter included, enables Apply, and the
            // check below then passes outside a refresh.
            IsModifiedState(true);

            // '\r' is the Enter key; it saves through the same route as the Apply button.
            if ((e.KeyChar == '\r') && (btnApply.Enabled  == true)) // enter key
            {
                if (m_IsNew == true)
                    NewOne();
                else
                    ApplyDataSet();
            }
        }
        //  txt_KeyPress
        //******************************************************************
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }

        //  numUD_KeyPress
        //****************************************************************
        private void numUD_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e); 
        }

        //  btnReset_Click
        //***********************************************************
        private void btnReset_Click(object sender, EventArgs e)
        {
            // In new mode, Reset discards the placeholder: selection moves to its parent, and the
            // node is removed unless it is a root. m_IsNew stays true.
            if (m_IsNew)
            {
                m_bIsModified = false;
                treeView.SelectedNode = m_inTreeNode.Parent;
                if (m_inTreeNode.Parent != null)
                {
                    m_inTreeNode.Remove();
                }
            }
            else
                RefreshConfiguration();
        }
       // btnApply_Click
       //************************************************************
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (m_IsNew == true)
                NewOne();
            else
                ApplyDataSet();
        }

     #region "Initial Configuration & Refresh Configuration"

        private void InitialConfiguration()
        {
            // Set so the default values below do not count as user edits.
            m_bRefreshConfiguration = true;

            if (m_inTreeNode.Parent != null)
            {
                // Under a parent the name comes from UIclass.UniqueName with the base
                // "NewDeviceParameters"; a root-level node gets the base name unchanged.
                txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewDeviceParameters");
            }
            else
                txtName.Text = "NewDeviceParameters";

            // The largest requests of the Modbus protocol.
            numUD_ReadCoils.Value = 2000;
            // These defaults must lie within each NumericUpDown's range, or the assignment throws
            // and Load shows the exception.
            numUD_ReadInputs.Value = 2000;
            numUD_ReadHolding.Value = 125;
            numUD_ReadInputRegisters.Value = 125;
            numUD_WriteCoils.Value = 1968;
            numUD_WriteRegisters.Value = 123;
            chbxWordSwap.Checked = false;
            chbxSwapBits.Checked = false;

            m_bRefreshConfiguration = false;

            // Enabled directly so an untouched new entry can still be saved with its defaults.
            btnApply.Enabled = true;
            btnReset.Enabled = true;

            // Cleared so closing without edits discards the placeholder without asking.
            m_bIsModified = false;  
        }

     #endregion

     // Focus_txtName
     //*********************************************************************
      public  void Focus_txtName()
      {
          // Public so the owner can put the cursor in the name field.
          txtName.Focus();
      }

     // FormDeviceParameters_FormClosed
     //*********************************************************************
      private void FormDeviceParameters_FormClosed(object sender, FormClosedEventArgs e)
      {
            // The prompt comes first; if the user saves and NewOne succeeds, m_IsNew becomes false
            // and the removal below is skipped.
            if (m_IsNew)
                ConfirmApply();

          if (m_IsNew) // delete create empty one in tree view
          {
              // BeginUpdate/EndUpdate keep the tree from repainting during the removal.
              treeView.BeginUpdate();
              if (m_inTreeNode.Parent != null)
              {
                  m_inTreeNode.Remove();
              }
              treeView.EndUpdate();
          }
      }

      private void ConfirmApply()
      {
          // No prompt appears unless a user edit has been recorded since the last load.
          if (m_bIsModified == true)// modified 
          {
              string strE = "The data has been changed." + "\n" + "Do you want to save the changes?";
              string strCaption = "Confirm";

              DialogResult result = MessageBox.Show(strE, strCaption, MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question);
              if (result == DialogResult.Yes)
              {
                  if (m_IsNew)
                      NewOne();
                  else
                      ApplyDataSet();
              }
          }
      }

     //  NewOne
     //****************************************************************
        private bool NewOne()
        {
            try
            {
                if (CheckInputName() == false)
                    return false;

                //check same name exist? 
                for (int i = 0; i < m_compMDB.dataSet.DeviceParameters.Rows.Count; i++)
                {
                    // Unlike ApplyDataSet, this compares the name against every row, whatever its
                    // ParentID.
                    if (txtName.Text == m_compMDB.dataSet.DeviceParameters[i].Name)
                    {
                        string strE = "Can't insert DeviceParameters '\\\\"
                                           + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                         "'. DeviceParameters with the name you specified already exists. Specify a different DeviceParameters name.";
                         string strCaption = "Error";

                         MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Stop);
                         return false;
                    }
                }

                // Two counters are consumed: "DeviceParameters" gives the row ID and
                // "$DeviceParameters" gives its Sequence, each advanced after use. A counter at 12
                // gives ID 12 and becomes 13.
                DataSetOPC.IDSequencesDataTable seqTable = m_compMDB.dataSet.IDSequences;
                DataSetOPC.DeviceParametersDataTable paramTable = m_compMDB.dataSet.DeviceParameters;
                DataSetOPC.DeviceParametersRow paramRow = paramTable.NewDeviceParametersRow();

                paramRow.BeginEdit();
                SetRow(paramRow);

                // If the sequence row is missing, reading its ID throws, and the catch below
                // reports it.
                DataSetOPC.IDSequencesRow seqrow = seqTable.FindBySeqName("DeviceParameters");
                paramRow.ID = seqrow.ID;
                seqrow.ID = seqrow.ID + 1;

                paramRow.ParentID = 1; //1 id the Area1 item sequence

                DataSetOPC.IDSequencesRow seqSyncrow = seqTable.FindBySeqName("$DeviceParameters");
                paramRow.Sequence = seqSyncrow.ID;
                seqSyncrow.ID = seqSyncrow.ID + 1;

                // The advanced counters are saved before the row is added, so they stay advanced
                // even if the row save below fails.
                m_compMDB.UpdateData_IDSequences();
                paramRow.EndEdit();

                paramTable.AddDeviceParametersRow(paramRow);

                if (m_compMDB.UpdateData_DeviceParameters() == false) // update database
                {
                    // Takes the unsaved row back out of the table so the dataset does not keep it.
                    paramTable.RemoveDeviceParametersRow(paramRow);
                    string strE = "Failed to add new device parameters.";
                    string strCaption = "Error";

                    MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                             MessageBoxIcon.Stop);
                    return false;
                }

                // Disables Apply and Reset; the reload below repeats this after reading the saved
                // row.
                IsModifiedState(false);

                m_ID = paramRow.ID;
                m_inTreeNode.Text = txtName.Text;
                // Restyles the placeholder as a saved entry with the regular font and the
                // DeviceParameters image.
                m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                m_inTreeNode.ImageIndex = (int)ImgList_TreeView.DeviceParameters;
                m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.DeviceParameters;

                // Stores the new row ID in the node's Tag.
                m_inTreeNode.Tag =  m_ID; //save ID on tag 

                // From here, Apply routes to ApplyDataSet and closing no longer removes the node.
                m_IsNew = false;

                RefreshConfiguration();

                return true;
            }
            catch (Exception Ex)
            {
                string strE = Ex.Message;
                string strCaption = "Exception";

                MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                     MessageBoxIcon.Stop);

                return false;
            }
        }

        // SetupIcons
        private void SetupIcons()
        {
            // Wraps the resource image in a new Bitmap for the picture box.
            pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_setteng);
        }
    }
}
