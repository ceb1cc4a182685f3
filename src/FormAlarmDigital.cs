/*
 * Edits one digital alarm definition held in the shared CompMDB data set and mirrors it in a tree
 * node. The form runs in one of two modes: with an ID it edits an existing DigitalAlarmDefinitions
 * row, and without one it fills defaults for a placeholder node that NewOne turns into a real row.
 * Control edits flow through IsModifiedState, which enables Apply and Restore and sets the
 * modified flag unless the form is filling itself. Apply, or Enter in any field, writes the
 * controls back to the row and saves the table through CompMDB, then reloads the form from that
 * row. NewOneByString adds a row from a comma-separated string without any form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using  Ralmerio.CompOPC;
using System.Drawing;

namespace IxviRa
{
    public  partial  class FormAlarmDigital : Form
    {
       
        
        //===========================================================================
        #region "Private "

        private int m_ID;                           // For win document ID

        /// <summary>
        /// Shared with the caller; its SelectedNode is used both to capture the edited node and to
        /// rename it or build error paths.
        /// </summary>
        private TreeView    treeView;               // TreeView pointer
        private ToolStripStatusLabel StatusLabelInfo;  

        /// <summary>
        /// Owning data component; every read and save of DigitalAlarmDefinitions and IDSequences
        /// goes through it.
        /// </summary>
        private CompMDB m_compMDB;
        /// <summary>
        /// Guard set while the form fills its own controls, so the change events they raise do not
        /// count as user edits in IsModifiedState.
        /// </summary>
        private bool m_bRefreshConfiguration;           

        /// <summary>
        /// True until NewOne has inserted a row; chooses between NewOne and ApplyDataSet and
        /// decides whether closing removes the placeholder node.
        /// </summary>
        private bool m_IsNew;       // Is New or old
        /// <summary>
        /// Node that was selected when the form was built; for a new item this is the placeholder
        /// node that NewOne fills in or that Restore and closing remove.
        /// </summary>
        private TreeNode m_inTreeNode   ; // In tree node
        private bool m_bIsModified;  // Is modified by user

        #endregion
        //===========================================================================
        #region "Public "

        public event UpdateRibbonEventHandler  UpdateRibbon; // call when item modified to update ribbon state 

        #endregion


        //===========================================================================


        //  FormAlarmDigital
        //************************************************************************
        public FormAlarmDigital(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID) 
        {
            // The combo items must be added after InitializeComponent, which hooks
            // cbx_SelectedIndexChanged.
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;         


            // ID of the existing row to edit; RefreshConfiguration selects the row by it when the
            // form loads.
            m_ID = i_ID;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = false;
            
            m_bIsModified = false;

            cbxValue.Items.Add("False (0)");
            cbxValue.Items.Add("True (1)");
            
            // Selecting index 0 here raises SelectedIndexChanged while the refresh guard is still
            // false, so m_bIsModified becomes true and the buttons are enabled;
            // RefreshConfiguration on Load resets both.
            cbxValue.SelectedIndex = 0;

        }

        //  FormAlarmDigital
        //************************************************************************
        public FormAlarmDigital(ref CompMDB i_compMDB, ref TreeView i_treeView, 
                                    ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo; 


            // -1 marks that no row exists yet; NewOne replaces it with the ID taken from the
            // sequence table.
            m_ID = -1;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = true;

            m_bIsModified = false;

            cbxValue.Items.Add("False (0)");
            cbxValue.Items.Add("True (1)");

            // Same early SelectedIndexChanged as in the editing constructor; InitialConfiguration
            // later clears m_bIsModified.
            cbxValue.SelectedIndex = 0;
        }        
        
        //  FormAlarmDigital_Load
        //************************************************************************
        private  void FormAlarmDigital_Load(object sender, EventArgs e)
        {
            SetupIcons();

            // Errors from filling the controls, such as a stored value outside a NumericUpDown
            // range, are shown in a message box instead of escaping the Load event.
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
            // Runs with the guard set, so every control assignment below leaves the buttons and
            // flag untouched; IsModifiedState(false) at the end disables Apply and Restore.
            m_bIsModified = false;
            m_bRefreshConfiguration = true;

            
           DataRow[] drs = m_compMDB.dataSet.DigitalAlarmDefinitions.Select("ID = '" + m_ID.ToString() + "'");
           // Only an exact single match is loaded; zero matches (for example the -1 ID) leave the
           // controls as they are and only report on the status label.
           if (drs.Length == 1)
           {
               DataSetOPC.DigitalAlarmDefinitionsRow row = (DataSetOPC.DigitalAlarmDefinitionsRow)drs[0];

               txtName.Text = row.Name;

               // The row stores seconds and the control shows milliseconds: 5.0 becomes 5000. A
               // stored rate outside 0.05 to 100000 seconds falls outside the control's 50 to
               // 100000000 range and makes the NumericUpDown throw.
               numUD_UpdateRate.Value = (int)(row.UpdateRate * 1000);
               // Changing Checked fires chbxEnable_CheckedChanged, which enables or disables the
               // panel of alarm fields to match.
               chbxEnable.Checked = row.Enable;  

               // Index 1 is the "True (1)" entry and index 0 "False (0)", matching the order the
               // constructors add them.
               if (row.AlarmValue == true)
                   cbxValue.SelectedIndex = 1;
               else
                   cbxValue.SelectedIndex = 0;

               txtMessageBody.Text = row.MessageBody;
               // Severity must lie within the control's 1 to 1000 range or the assignment throws.
               numUD_Severity.Value   = row.Severity;
               chbxAck.Checked = row.AckRequired;
               // Changing Checked fires chbxReturnNormal_CheckedChanged, which enables the
               // return-to-normal text box only when checked.
               chbxReturnNormal.Checked  = row.ReturnToNormalEnable;
               txtReturnNormal.Text = row.ReturnToNormalMessageBody;

           }
           else
           {
               StatusLabelInfo.Text = "Failed to refresh configuration! .";                
           }

           m_bRefreshConfiguration = false;

           IsModifiedState(false);
        }
        /// <summary>
        /// Lets the caller point an open form at another row and reload it; the mode flag is not
        /// changed here.
        /// </summary>
        public void SetCurrencyManagerPos(int i_ID)
        {
             m_ID = i_ID;
             RefreshConfiguration();
        }

        /// <summary>
        /// Ignores all calls while the refresh guard is set. Passing true enables both buttons and
        /// sets m_bIsModified; passing false disables them but leaves m_bIsModified as it is, so
        /// callers that save clear it separately.
        /// </summary>
        private void IsModifiedState(bool i_bModified)
        {
            if (m_bRefreshConfiguration == false)
            {
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;

                if (i_bModified == true) // able to save 
                    m_bIsModified = true;
            }

        }
        //  ApplyDataSet
        //*******************************************************************
        private bool ApplyDataSet()
        {
            
             // Any exception while checking, writing or saving is caught at the end, shown, and
             // reported as false.
             try
             {
                  if (CheckInputName() == false)
                        return false;
                
                 // Looks the edited row up again by m_ID rather than keeping a reference, so a row
                 // missing from the table falls to the error branch below.
                 DataRow[] drs = m_compMDB.dataSet.DigitalAlarmDefinitions.Select("ID = '" + m_ID.ToString() + "'");
                 if (drs.Length == 1)
                 {
                       DataSetOPC.DigitalAlarmDefinitionsRow row = (DataSetOPC.DigitalAlarmDefinitionsRow)drs[0];

                       //check same name exist? 
                       for (int i = 0; i < m_compMDB.dataSet.DigitalAlarmDefinitions.Rows.Count; i++)
                       {
                           // The duplicate-name test skips the row being edited and compares only
                           // rows under the same ParentID; renaming to the current name therefore
                           // passes.
                           if (m_compMDB.dataSet.DigitalAlarmDefinitions[i].ID != m_ID)
                           {
                               if (m_compMDB.dataSet.DigitalAlarmDefinitions[i].ParentID == row.ParentID)
                               {
                                   if (txtName.Text == m_compMDB.dataSet.DigitalAlarmDefinitions[i].Name) // found same name
                                   {
                                       string strE = "Can't update DigitalAlarmDefinitions '\\\\"
                                                          + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                                       "'. DigitalAlarmDefinitions with the name you specified already exists. Specify a different DigitalAlarmDefinitions name.";
                                       string strCaption = "Error";

                                       MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Stop);
                                       return false;

                                   }
                               }

                           }

                       }
                       
                         //set value
                     row.BeginEdit();

                     row.Name = txtName.Text;
                     // Converts the millisecond control value back to seconds: 2500 ms is stored
                     // as 2.5.
                     row.UpdateRate = (double)(numUD_UpdateRate.Value / 1000);
                     row.Enable  = chbxEnable.Checked ;

                     if (cbxValue.SelectedIndex == 1)
                        row.AlarmValue = true;
                     else
                         row.AlarmValue = false;


                     row.MessageBody = txtMessageBody.Text;
                     row.Severity = (int)numUD_Severity.Value;
                     row.AckRequired = chbxAck.Checked ;
                     row.ReturnToNormalEnable = chbxReturnNormal.Checked ;
                     row.ReturnToNormalMessageBody = txtReturnNormal.Text;

                     // EndEdit commits all field changes at once before the table is saved.
                     row.EndEdit();

                      
                       // update database
                     if (m_compMDB.UpdateData_DigitalAlarmDefinitions() == true)  
                     {
                         
                         // After a successful save the "$DigitalAlarmDefinitions" counter is
                         // advanced through CompMDB and the IDSequences table is saved as well.
                         m_compMDB.AddSequenceNum("$DigitalAlarmDefinitions");  // change for authoring $DigitalAlarmDefinitions number
                         m_compMDB.UpdateData_IDSequences(); //update database

                         // Disables the buttons before the reload; RefreshConfiguration also
                         // resets m_bIsModified, so closing after a successful apply does not
                         // prompt.
                         IsModifiedState(false); 
                         
                         // Renames the node that is currently selected in the tree, not
                         // m_inTreeNode.
                         treeView.SelectedNode.Text = txtName.Text;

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
                   // Reached only after the row was found, the name was unique and the save
                   // succeeded.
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
            // Only an empty name is rejected; whitespace-only names pass. The message path is
            // built from the selected node's parent.
            if (txtName.Text.Length == 0)
            {
                string strE = "Can't update Conversions '\\\\"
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
            // Shared by the three text boxes; any text change counts as an edit unless the form is
            // filling itself.
            IsModifiedState(true);
      }

     // numUD_ValueChanged
     //********************************************************************
      private void numUD_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the update-rate and severity controls.
            IsModifiedState(true);

        }
     
     //  chbx_CheckStateChanged
     //***********************************************************************
      private void chbx_CheckStateChanged(object sender, EventArgs e)
        {
            // Shared by the three check boxes through CheckStateChanged.
            IsModifiedState(true);

        }
     
     //cbx_SelectedIndexChanged
     //***********************************************************************
      private void cbx_SelectedIndexChanged(object sender, EventArgs e)
      {
          IsModifiedState(true);
      }

     //  ctlKeyPressEnterApply
     //***********************************************************************
        private void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {
            // Every key press counts as an edit, including Enter, so the IsModifiedState call
            // enables Apply before the Enter test unless the form is filling itself.
            IsModifiedState(true);

            // Enter saves through the same path as the Apply button: insert for a new item, update
            // for an existing one.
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
        
         //  cbx_KeyPress
         //****************************************************************
        private void cbx_KeyPress(object sender, KeyPressEventArgs e)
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
            // For a new item Restore discards the placeholder: selection moves to its parent and
            // the node is removed. Clearing m_bIsModified keeps the close handler from asking to
            // save it.
            if (m_IsNew)
            {
                m_bIsModified = false;
                treeView.SelectedNode = m_inTreeNode.Parent;
                // After Remove the node's Parent is null, so the close handler's own removal check
                // is skipped for it.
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
            // Same dispatch as Enter in ctlKeyPressEnterApply.
            if (m_IsNew == true)
                NewOne();
            else
                ApplyDataSet();
        }
     
     #region "Initial Configuration & Refresh Configuration"


        private void InitialConfiguration()
        {
            // Fills defaults with the guard set so the changes do not mark the form modified.
            m_bRefreshConfiguration = true;

            if (m_inTreeNode.Parent != null)
            {
                // Asks UIclass for a name based on "NewDigitalAlarmDefinition" under the
                // placeholder's parent; without a parent the base name is used as is.
                txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewDigitalAlarmDefinition");
            }
            else
                txtName.Text = "NewDigitalAlarmDefinition";

            
            // Default rate of 5000 ms, which NewOne stores as 5.0 seconds.
            numUD_UpdateRate.Value = 5000;

            chbxEnable.Checked = true;

             cbxValue.SelectedIndex = 1;
             
             txtMessageBody.Text = "Digital Alarm";
             numUD_Severity.Value = 500;
             chbxAck.Checked = true;
            chbxReturnNormal.Checked = false; 
             txtReturnNormal.Text = "Return to Normal";



            m_bRefreshConfiguration = false;

            // Apply and Restore start enabled for a new item so the defaults can be saved without
            // any edit.
            btnApply.Enabled = true;
            btnReset.Enabled = true;

            // Cleared so that closing with untouched defaults removes the placeholder without
            // asking to save.
            m_bIsModified = false;  
        }

     #endregion

     // Focus_txtName
     //*********************************************************************
      public  void Focus_txtName()
      {
         
          // Public so the host can put the cursor in the name field.
          txtName.Focus();
      }

     // FormAlarmDigital_FormClosed
     //*********************************************************************
      private void FormAlarmDigital_FormClosed(object sender, FormClosedEventArgs e)
      {
            // For a new item with user edits, ConfirmApply may insert the row; a successful NewOne
            // sets m_IsNew to false.
            if (m_IsNew)
                ConfirmApply();

          // Re-tests m_IsNew after ConfirmApply, so the node is removed only when no row was
          // inserted; a node already removed by Restore has no parent and is skipped.
          if (m_IsNew) // delete create empty one in tree view
          {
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

          // Asks only when m_bIsModified is set, which RefreshConfiguration and
          // InitialConfiguration clear and user edits set.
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
        {Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqrow;
            // Both sequence rows are read from IDSequences: one supplies the new row's ID and one
            // its Sequence value.
            Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqSyncrow;
            
            // Any exception, including a missing sequence row, is shown in a message box and
            // reported as false.
            try
            {
                if (CheckInputName() == false)
                    return false;

                //check same name exist? 
                for (int i = 0; i < m_compMDB.dataSet.DigitalAlarmDefinitions.Rows.Count; i++)
                {
                    // Unlike ApplyDataSet, this test compares against every row in the table
                    // regardless of ParentID.
                    if (txtName.Text == m_compMDB.dataSet.DigitalAlarmDefinitions[i].Name)
                    {
                        string strE = "Can't insert DigitalAlarmDefinitions '\\\\"
                                           + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                         "'. DigitalAlarmDefinitions with the name you specified already exists. Specify a different DigitalAlarmDefinitions name.";
                         string strCaption = "Error";

                         MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Stop);
                         return false;
                    }
                }
                
                //read IDSequences table
                DataSetOPC.IDSequencesDataTable seqTable = m_compMDB.dataSet.IDSequences;

                //add row in digital alarm table
                Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable digitalTable;
                digitalTable = m_compMDB.dataSet.DigitalAlarmDefinitions;


                Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow digitalRow;
                digitalRow = digitalTable.NewDigitalAlarmDefinitionsRow();

                digitalRow.BeginEdit();

                digitalRow.Name = txtName.Text;
                // Milliseconds to seconds, as in ApplyDataSet: 5000 becomes 5.0.
                digitalRow.UpdateRate = (double)(numUD_UpdateRate.Value / 1000);
                digitalRow.Enable = chbxEnable.Checked;

                if (cbxValue.SelectedIndex == 1)
                    digitalRow.AlarmValue = true;
                else
                    digitalRow.AlarmValue = false;

                digitalRow.MessageBody = txtMessageBody.Text;
                digitalRow.Severity = (int)numUD_Severity.Value;
                digitalRow.AckRequired = chbxAck.Checked;
                digitalRow.ReturnToNormalEnable = chbxReturnNormal.Checked;
                digitalRow.ReturnToNormalMessageBody = txtReturnNormal.Text;


                // ID data
                // get DigitalAlarmDefinitions sequence
                seqrow = seqTable.FindBySeqName("DigitalAlarmDefinitions"); //to read
                // Takes the current counter value as the new ID and then advances the counter: a
                // counter of 7 gives ID 7 and leaves 8.
                digitalRow.ID = seqrow.ID;

                // update sequence
                seqrow.ID = seqrow.ID + 1;

                // Every row created here is placed under parent ID 1.
                digitalRow.ParentID = 1; //1 id the Area1 item sequence

                // update $DigitalAlarmDefinitions
                seqSyncrow = seqTable.FindBySeqName("$DigitalAlarmDefinitions");
                // The "$DigitalAlarmDefinitions" counter is handed out and advanced the same way
                // to fill the Sequence column.
                digitalRow.Sequence = seqSyncrow.ID;
                seqSyncrow.ID = seqSyncrow.ID + 1;

               
                 //update data set
                m_compMDB.UpdateData_IDSequences();
                // The IDSequences table is saved before the new row is added to its own table.
                digitalRow.EndEdit();

               
                // The row joins the table only after all fields, ID and ParentID are set.
                digitalTable.AddDigitalAlarmDefinitionsRow(digitalRow);

                // If the save fails the row is taken out of the table again and false is returned.
                if (m_compMDB.UpdateData_DigitalAlarmDefinitions() == false) // update database
                {
                    digitalTable.RemoveDigitalAlarmDefinitionsRow(digitalRow);
                    string strE = "Failed to add new digitalAlarmDefinitions.";
                       string strCaption = "Error";

                       MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                       return false;
                }

                // Disables the buttons; RefreshConfiguration below clears m_bIsModified.
                IsModifiedState(false);

                // From here the form edits the stored row: the placeholder node gets the final
                // name, a regular font, the digital-alarm icon and the row ID in Tag.
                m_ID = digitalRow.ID;
                m_inTreeNode.Text = txtName.Text;
                m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AlarmDigital;
                m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AlarmDigital;
                
                m_inTreeNode.Tag =  m_ID; //save ID on tag 

                // Switching mode makes later Apply and Enter go through ApplyDataSet and keeps the
                // close handler from deleting the node.
                m_IsNew = false;

                // Reloads the controls from the new row by m_ID.
                RefreshConfiguration();

                // The event has no arguments; it is raised only after a successful insert.
                if (UpdateRibbon != null)
                {
                    UpdateRibbon();
                }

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


      //  NewOneByString
      //************************************************************
     public  static bool NewOneByString( string strParameters, ref CompMDB compMDB )
        {
            // Reports every failure as false with no message, including conversion errors and a
            // missing sequence row.
            try
            {
                // String txtName.Text, numUD_UpdateRate.Value,chbxEnable.Checked,cbxValue.SelectedIndex,
                //      txtMessageBody.Text,numUD_Severity.Value,chbxAck.Checked ,chbxReturnNormal.Checked , txtReturnNormal.Text

                string[]  items = strParameters.Split(new char[] { ',' });
                // Expects at least ten comma-separated fields: table, name, enable, update rate in
                // ms, alarm value, message body, severity, ack required, return-to-normal flag and
                // its message. Extra fields are ignored, and a comma inside a message shifts the
                // following fields.
                if (items.Length < 10) return false;

                string strTable = items[0];   // "DigitalAlarmDefinitions"
                string strName = items[1];  // name setting

                string strEnable;
                strEnable = items[2];  // true 
               
                string strUpdateRate = items[3];   //5000  update rate

                string strAlarmValue ;
                strAlarmValue = items[4];    // "0"

                string strMessageBody;
                strMessageBody = items[5];  // msg
                
                string strSeverity;
                strSeverity = items[6];    // "500"
               
                string strAckRequired;
                strAckRequired = items[7];      // "True"
               
                string strReturnNormal;
                strReturnNormal = items[8];
              
                string strReturnNormalMessage;
                strReturnNormalMessage = items[9];   // msg


                // A name already used by any row makes the call fail before anything is created.
                for (int i = 0; i < compMDB.dataSet.DigitalAlarmDefinitions.Rows.Count; i++)
                {
                    if (strName == compMDB.dataSet.DigitalAlarmDefinitions[i].Name)
                    {
                        return false;
                    }
                }

                // New one
                //read IDSequences table
                DataSetOPC.IDSequencesDataTable seqTable = compMDB.dataSet.IDSequences;

                //add row in digital alarm table
                Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable digitalTable;
                digitalTable = compMDB.dataSet.DigitalAlarmDefinitions;

            
                Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow digitalRow;
                digitalRow = digitalTable.NewDigitalAlarmDefinitionsRow();

                digitalRow.BeginEdit();

                digitalRow.Name = strName;
                // The rate field is in milliseconds: "5000" is stored as 5.0 seconds.
                digitalRow.UpdateRate =  (Convert.ToDouble(strUpdateRate) / 1000) ;
                // Convert.ToBoolean accepts "True" or "False" in any letter case; other text such
                // as "1" throws and lands in the catch.
                digitalRow.Enable = Convert.ToBoolean(strEnable);

                // The alarm-value field is converted by CompMDB.GetIndex_AlarmValue rather than
                // Convert.ToBoolean.
                digitalRow.AlarmValue =  CompMDB.GetIndex_AlarmValue (strAlarmValue);  

                digitalRow.MessageBody = strMessageBody ;
                digitalRow.Severity = Convert.ToInt32(strSeverity);
                digitalRow.AckRequired =  Convert.ToBoolean(strAckRequired) ;
                digitalRow.ReturnToNormalEnable = Convert.ToBoolean(strReturnNormal);
                digitalRow.ReturnToNormalMessageBody =strReturnNormalMessage ;
               


                // ID data
                // get DigitalAlarmDefinitions sequence
                Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqrow;
                seqrow  = seqTable.FindBySeqName ("DigitalAlarmDefinitions" ); //to read
                // ID and Sequence come from the same two counters as in NewOne, each advanced by
                // one.
                digitalRow.ID  = seqrow.ID;

                // update sequence
                seqrow.ID = seqrow.ID + 1;

                // Rows created from a string are also placed under parent ID 1.
                digitalRow.ParentID = 1; //1 id the Area1 item sequence

                // update $DigitalAlarmDefinitions
                Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqSyncrow;
                seqSyncrow  = seqTable.FindBySeqName ("$DigitalAlarmDefinitions");
                digitalRow.Sequence  = seqSyncrow.ID;
                seqSyncrow.ID = seqSyncrow.ID + 1;


                //update data set
                compMDB .UpdateData_IDSequences();
                digitalRow.EndEdit();

                // add row in table
                digitalTable.AddDigitalAlarmDefinitionsRow(digitalRow);

                // Unlike NewOne, a failed save leaves the added row in the table.
                if( compMDB .UpdateData_DigitalAlarmDefinitions () ==  false) // update database
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false; 
            }
        }

        /// <summary>
        /// Hides the alarm fields from input while the definition is disabled; the checked state
        /// itself is still saved.
        /// </summary>
        private void chbxEnable_CheckedChanged(object sender, EventArgs e)
        {
            panelDigital.Enabled = chbxEnable.Checked; 
        }

        /// <summary>
        /// The return-to-normal text is editable only while its check box is checked.
        /// </summary>
        private void chbxReturnNormal_CheckedChanged(object sender, EventArgs e)
        {
            txtReturnNormal.Enabled = chbxReturnNormal.Checked;
        }

        // SetupIcons
        private void SetupIcons()
        {
            // Wraps the resource image in a new Bitmap for the 32 by 32 picture box.
            pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_digital_alarm);
        }
    }
}
