/*
 * A WinForms page that edits one limit-alarm definition, a row of the LimitAlarmDefinitions table
 * in the CompMDB dataset, or creates a new one from a placeholder node in the tree view. Load
 * fills the controls either with defaults (new) or from the row found by m_ID. Every edit event
 * passes through IsModifiedState, which enables Apply and Reset unless the controls are being
 * filled by code. Apply, Enter or a confirmed close saves through NewOne or ApplyDataSet. Both
 * validate with CheckInputName, copy the controls into the row with SetRow and write the table to
 * the database. NewOneByString builds a row from one comma-separated line without the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using  Ralmerio.CompOPC;
using System.Drawing;

namespace IxviRa
{
    public  partial  class FormAlarmLimit : Form
    {
        //===========================================================================
        #region "Private "

        private int m_ID;                           // For win document ID

        /// <summary>
        /// The tree shared with the host; its selected node supplies the parent path in error
        /// messages and takes the new name after an update.
        /// </summary>
        private TreeView    treeView;               // TreeView pointer
        /// <summary>
        /// Status label shared with the host, used to report a failed refresh.
        /// </summary>
        private ToolStripStatusLabel StatusLabelInfo;

        /// <summary>
        /// Holds the dataset and the database update calls every save goes through.
        /// </summary>
        private CompMDB m_compMDB;
        /// <summary>
        /// True while code fills the controls, so the change events raised by those assignments do
        /// not count as user edits.
        /// </summary>
        private bool m_bRefreshConfiguration;

        /// <summary>
        /// Decides whether Apply inserts a new row (NewOne) or updates the row with ID m_ID
        /// (ApplyDataSet); NewOne clears it after a successful insert.
        /// </summary>
        private bool m_IsNew;       // Is New or old
        /// <summary>
        /// The node selected when the form was built; for a new item it is the placeholder that is
        /// removed on Reset or on close unless the item was saved.
        /// </summary>
        private TreeNode m_inTreeNode   ; // In tree node
        /// <summary>
        /// Read only by ConfirmApply to decide whether to ask about saving on close.
        /// </summary>
        private bool m_bIsModified;  // Is modified by user

        #endregion
        //===========================================================================
        #region "Public "

        public event UpdateRibbonEventHandler  UpdateRibbon; // call when item modified to update ribbon state 

        #endregion


        //===========================================================================


        //  FormAlarmLimit
        //************************************************************************
        public FormAlarmLimit(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
        {
            // Opens an existing definition: m_ID names the row that Load reads.
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;

            // The ID must match exactly one row, or the refresh and apply steps report a failure.
            m_ID = i_ID;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = false;

            m_bIsModified = false;
        }

        //  FormAlarmLimit
        //************************************************************************
        public FormAlarmLimit(ref CompMDB i_compMDB, ref TreeView i_treeView,
                                    ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            // Opens a new definition: no row exists yet, so m_ID is -1 until NewOne stores the ID
            // it assigns.
            InitializeComponent();

            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;

            // -1 marks the absence of a row; NewOne replaces it with the new row's ID.
            m_ID = -1;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = true;

            m_bIsModified = false;
        }

        //  FormAlarmLimit_Load
        //************************************************************************
        private  void FormAlarmLimit_Load(object sender, EventArgs e)
        {
            // The icon is set before the try, so a failure there is not caught by the message box
            // below.
            SetupIcons();

            try
            {
                // New items get defaults; existing ones are read from the dataset.
                if(m_IsNew)
                {
                    InitialConfiguration();
                }
                else
                    RefreshConfiguration();

            }
            catch(Exception Ex)
            {
                // Any exception from filling the controls is shown in a box and the form stays
                // open.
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
            // Reloading discards edits, so the close prompt will not ask about them.
            m_bIsModified = false;
            // Raised before the controls are set so that their change events do not enable Apply
            // and Reset.
            m_bRefreshConfiguration = true;

           // The filter compares the ID column with the ID text, e.g. "ID = '7'"; only a single
           // match is used.
           DataRow[] drs = m_compMDB.dataSet.LimitAlarmDefinitions.Select("ID = '" + m_ID.ToString() + "'");
           // With zero or several matches the controls keep their previous values and only the
           // status label reports it.
           if (drs.Length == 1)
           {
               DataSetOPC.LimitAlarmDefinitionsRow row = (DataSetOPC.LimitAlarmDefinitionsRow)drs[0];

               txtName.Text = row.Name;

               // The row stores seconds and the control shows milliseconds.
               numUD_UpdateRate.Value = (int)(row.UpdateRate * 1000);
               // Formatted with the current culture; SetRow parses it back with the same culture.
               txtDeadband.Text = row.Deadband.ToString();

               chbxHiHiEnable.Checked = row.HiHiEnable;
               txtHiHiValue.Text = row.HiHiValue.ToString();
               txtHiHiMessage.Text = row.HiHiMessageBody;
               numUD_HiHiSeverity.Value = row.HiHiSeverity;
               chbxHiHiAck.Checked = row.HiHiAckRequired;

               chbxHiEnable.Checked = row.HiEnable;
               txtHiValue.Text = row.HiValue.ToString();
               txtHiMessage.Text = row.HiMessageBody;
               numUD_HiSeverity.Value = row.HiSeverity;
               chbxHiAck.Checked = row.HiAckRequired;

               chbxLoEnable.Checked = row.LoEnable;
               txtLoValue.Text = row.LoValue.ToString();
               txtLoMessage.Text = row.LoMessageBody;
               numUD_LoSeverity.Value = row.LoSeverity;
               chbxLoAck.Checked = row.LoAckRequired;

               chbxLoLoEnable.Checked = row.LoLoEnable;
               txtLoLoValue.Text = row.LoLoValue.ToString();
               txtLoLoMessage.Text = row.LoLoMessageBody;
               numUD_LoLoSeverity.Value = row.LoLoSeverity;
               chbxLoLoAck.Checked = row.LoLoAckRequired;

               chbxReturnNormal.Checked  = row.ReturnToNormalEnable;
               txtReturnNormal.Text = row.ReturnToNormalMessageBody;

           }
           else
           {
               StatusLabelInfo.Text = "Failed to refresh configuration! .";
           }

           // Cleared before IsModifiedState, which ignores calls while the flag is set; the call
           // then disables Apply and Reset.
           m_bRefreshConfiguration = false;

           IsModifiedState(false);
        }
        /// <summary>
        /// Switches the page to another existing row by ID and reloads it; m_IsNew is left as it
        /// is.
        /// </summary>
        public void SetCurrencyManagerPos(int i_ID)
        {
             m_ID = i_ID;
             RefreshConfiguration();
        }

        /// <summary>
        /// Central point for edit tracking; during a code-driven fill the call does nothing.
        /// </summary>
        private void IsModifiedState(bool i_bModified)
        {
            if (m_bRefreshConfiguration == false)
            {
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;

                // Only sets the flag; it is cleared by RefreshConfiguration and
                // InitialConfiguration, not by passing false here.
                if (i_bModified == true) // able to save 
                    m_bIsModified = true;
            }

        }

        //  SetRow
        //*******************************************************************
        // Writes the page into a row; the numbers were checked by CheckInputName, and a
        // non-numeric one throws into the caller's catch.
        private void SetRow(DataSetOPC.LimitAlarmDefinitionsRow row)
        {
            row.Name = txtName.Text;
            // The division is done in decimal before the cast, so 1500 ms becomes 1.5 s and 5000
            // ms becomes 5 s.
            row.UpdateRate = (double)(numUD_UpdateRate.Value / 1000);
            // Text such as "abc" passes the emptiness check but throws here.
            row.Deadband = Convert.ToDouble(txtDeadband.Text);

            row.HiHiEnable = chbxHiHiEnable.Checked;
            row.HiHiValue = Convert.ToDouble(txtHiHiValue.Text);
            row.HiHiMessageBody = txtHiHiMessage.Text;
            row.HiHiSeverity = (int)numUD_HiHiSeverity.Value;
            row.HiHiAckRequired = chbxHiHiAck.Checked;

            row.HiEnable = chbxHiEnable.Checked;
            row.HiValue = Convert.ToDouble(txtHiValue.Text);
            row.HiMessageBody = txtHiMessage.Text;
            row.HiSeverity = (int)numUD_HiSeverity.Value;
            row.HiAckRequired = chbxHiAck.Checked;

            row.LoEnable = chbxLoEnable.Checked;
            row.LoValue = Convert.ToDouble(txtLoValue.Text);
            row.LoMessageBody = txtLoMessage.Text;
            row.LoSeverity = (int)numUD_LoSeverity.Value;
            row.LoAckRequired = chbxLoAck.Checked;

            row.LoLoEnable = chbxLoLoEnable.Checked;
            row.LoLoValue = Convert.ToDouble(txtLoLoValue.Text);
            row.LoLoMessageBody = txtLoLoMessage.Text;
            row.LoLoSeverity = (int)numUD_LoLoSeverity.Value;
            row.LoLoAckRequired = chbxLoLoAck.Checked;

            row.ReturnToNormalEnable = chbxReturnNormal.Checked;
            row.ReturnToNormalMessageBody = txtReturnNormal.Text;
        }

        //  ApplyDataSet
        //*******************************************************************
        private bool ApplyDataSet()
        {

             // Every failure path shows a message and returns false; true is returned only after
             // the database update succeeds.
             try
             {
                  if (CheckInputName() == false)
                        return false;

                 // Looks up the edited row again so the update applies to the current dataset
                 // contents.
                 DataRow[] drs = m_compMDB.dataSet.LimitAlarmDefinitions.Select("ID = '" + m_ID.ToString() + "'");
                 if (drs.Length == 1)
                 {
                       DataSetOPC.LimitAlarmDefinitionsRow row = (DataSetOPC.LimitAlarmDefinitionsRow)drs[0];

                       //check same name exist? 
                       for (int i = 0; i < m_compMDB.dataSet.LimitAlarmDefinitions.Rows.Count; i++)
                       {
                           // The edited row itself is skipped so keeping the same name is not
                           // reported as a duplicate.
                           if (m_compMDB.dataSet.LimitAlarmDefinitions[i].ID != m_ID)
                           {
                               // Names need only be unique among rows with the same ParentID here.
                               if (m_compMDB.dataSet.LimitAlarmDefinitions[i].ParentID == row.ParentID)
                               {
                                   if (txtName.Text == m_compMDB.dataSet.LimitAlarmDefinitions[i].Name) // found same name
                                   {
                                       // The path shown is built from the selected node's parent
                                       // plus the typed name.
                                       string strE = "Can't update LimitAlarmDefinitions '\\\\"
                                                          + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                                       "'. LimitAlarmDefinitions with the name you specified already exists. Specify a different LimitAlarmDefinitions name.";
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
                     // Between BeginEdit and EndEdit the row's change events and constraint checks
                     // wait until all fields are set.
                     SetRow(row);
                     row.EndEdit();

                       // update database
                     if (m_compMDB.UpdateData_LimitAlarmDefinitions() == true)  
                     {
                         // Each successful update advances the "$LimitAlarmDefinitions" counter
                         // and saves the IDSequences table.
                         m_compMDB.AddSequenceNum("$LimitAlarmDefinitions");
                         m_compMDB.UpdateData_IDSequences(); //update database

                         // Disables Apply and Reset now that the row matches the page.
                         IsModifiedState(false); 

                         // The tree label follows the name only after the database accepted it.
                         treeView.SelectedNode.Text = txtName.Text;

                         // Reloads the page from the stored row, e.g. the update rate after the
                         // ms-to-seconds round trip.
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
                   // Reached only through the successful update branch.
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
            // Only presence is checked here; whether the number fields parse is left to SetRow.
            if (txtName.Text.Length == 0)
            {
                // The path shown is taken from the selected node's parent.
                string strE = "Can't update LimitAlarmDefinitions '\\\\"
                                               + treeView.SelectedNode.Parent.FullPath + "\\" + "<empty>" +
                                             "'. Value in field 'Name' is require.";
                string strCaption = "Error";

                MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                     MessageBoxIcon.Stop);
                return false;
            }

            // The deadband and the four limits are required whether or not a limit is enabled.
            if ((txtDeadband.Text.Length == 0) ||
                (txtHiHiValue.Text.Length == 0) ||
                (txtHiValue.Text.Length == 0) ||
                (txtLoValue.Text.Length == 0) ||
                (txtLoLoValue.Text.Length == 0))
            {
                string strE = "Please enter a double value.";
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
            // Text, numeric and checkbox handlers all route to IsModifiedState(true).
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
            // Any key press counts as an edit, including Enter itself.
            IsModifiedState(true);

            // The call above enables Apply unless a refresh is running, so outside a refresh Enter
            // always saves.
            if ((e.KeyChar == '\r') && (btnApply.Enabled  == true)) // enter key
            {
                // New items are inserted; existing ones are updated.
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
            // For a new item, Reset abandons it instead of reloading defaults.
            if (m_IsNew)
            {
                // Cleared so no close prompt asks about saving the abandoned item.
                m_bIsModified = false;
                // Selection moves to the parent before the placeholder is removed; a placeholder
                // without a parent is left in the tree.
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
            // The same dispatch as the Enter key: insert while m_IsNew, otherwise update.
            if (m_IsNew == true)
                NewOne();
            else
                ApplyDataSet();
        }

     #region "Initial Configuration & Refresh Configuration"


        /// <summary>
        /// Fills the defaults for a new definition with change tracking suspended.
        /// </summary>
        private void InitialConfiguration()
        {
            m_bRefreshConfiguration = true;

            if (m_inTreeNode.Parent != null)
            {
                // The name comes from UIclass.UniqueName applied to the placeholder's parent;
                // without a parent the base name is used as is.
                txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewLimitAlarmDefinition");
            }
            else
                txtName.Text = "NewLimitAlarmDefinition";

            // Shown in milliseconds; SetRow stores 5000 ms as 5 seconds.
            numUD_UpdateRate.Value = 5000;
            txtDeadband.Text = "0";

            chbxHiHiEnable.Checked = true;
            txtHiHiValue.Text = "90";
            txtHiHiMessage.Text = "HiHi Alarm";
            // All four limits start enabled, at severity 500, with acknowledgement required.
            numUD_HiHiSeverity.Value = 500;
            chbxHiHiAck.Checked = true;

            chbxHiEnable.Checked = true;
            txtHiValue.Text = "80";
            txtHiMessage.Text = "Hi Alarm";
            numUD_HiSeverity.Value = 500;
            chbxHiAck.Checked = true;

            chbxLoEnable.Checked = true;
            txtLoValue.Text = "20";
            txtLoMessage.Text = "Lo Alarm";
            numUD_LoSeverity.Value = 500;
            chbxLoAck.Checked = true;

            chbxLoLoEnable.Checked = true;
            txtLoLoValue.Text = "10";
            txtLoLoMessage.Text = "LoLo Alarm";
            numUD_LoLoSeverity.Value = 500;
            chbxLoLoAck.Checked = true;

            // Return-to-normal starts disabled, but its message text is still filled in and saved.
            chbxReturnNormal.Checked = false; 
            txtReturnNormal.Text = "Return to Normal";

            m_bRefreshConfiguration = false;

            // Enabled directly so a new item can be saved without any edit.
            btnApply.Enabled = true;
            btnReset.Enabled = true;

            // False so closing an unedited new item does not prompt and just removes the
            // placeholder.
            m_bIsModified = false;  
        }

     #endregion

     // Focus_txtName
     //*********************************************************************
      public  void Focus_txtName()
      {
          // Lets the host place the cursor in the Name field.
          txtName.Focus();
      }

     // FormAlarmLimit_FormClosed
     //*********************************************************************
      private void FormAlarmLimit_FormClosed(object sender, FormClosedEventArgs e)
      {
            // A new item may be saved here; a successful NewOne clears m_IsNew before the next
            // check.
            if (m_IsNew)
                ConfirmApply();

          // Tested again rather than combined with the line above because a saved item must keep
          // its node.
          if (m_IsNew) // delete create empty one in tree view
          {
              // BeginUpdate and EndUpdate stop the tree from redrawing while the node is removed.
              treeView.BeginUpdate();
              if (m_inTreeNode.Parent != null)
              {
                  m_inTreeNode.Remove();
              }
              treeView.EndUpdate();
          }
      }

      /// <summary>
      /// Prompts only when the user changed something, and saves only on Yes.
      /// </summary>
      private void ConfirmApply()
      {
          // Set only through IsModifiedState(true), i.e. by a user edit outside a code-driven
          // fill.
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
            // Like ApplyDataSet, every failure shows a message and returns false.
            try
            {
                if (CheckInputName() == false)
                    return false;

                //check same name exist? 
                for (int i = 0; i < m_compMDB.dataSet.LimitAlarmDefinitions.Rows.Count; i++)
                {
                    // Unlike ApplyDataSet, a name clash with any row in the table blocks the
                    // insert, whatever its parent.
                    if (txtName.Text == m_compMDB.dataSet.LimitAlarmDefinitions[i].Name)
                    {
                        string strE = "Can't insert LimitAlarmDefinitions '\\\\"
                                           + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text +
                         "'. LimitAlarmDefinitions with the name you specified already exists. Specify a different LimitAlarmDefinitions name.";
                         string strCaption = "Error";

                         MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Stop);
                         return false;
                    }
                }

                // The row is created from the table but is not part of it until the Add call
                // below.
                Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable limitTable = m_compMDB.dataSet.LimitAlarmDefinitions;
                Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow limitRow = limitTable.NewLimitAlarmDefinitionsRow();

                limitRow.BeginEdit();
                SetRow(limitRow);
                // IDs come from the sequence table inside the same edit, so the row enters the
                // table complete.
                SetIDs(m_compMDB, limitRow);
                limitRow.EndEdit();

                limitTable.AddLimitAlarmDefinitionsRow(limitRow);

                // If the database update fails, the row is taken out of the table again so the
                // dataset does not hold an unsaved item.
                if (m_compMDB.UpdateData_LimitAlarmDefinitions() == false) // update database
                {
                    limitTable.RemoveLimitAlarmDefinitionsRow(limitRow);
                    string strE = "Failed to add new limitAlarmDefinitions.";
                       string strCaption = "Error";

                       MessageBox.Show(strE, strCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                       return false;
                }

                // Disables Apply and Reset before the node becomes a normal item.
                IsModifiedState(false);

                // From here the page refers to the stored row; the tree node carries the same ID
                // in its Tag.
                m_ID = limitRow.ID;
                m_inTreeNode.Text = txtName.Text;
                // The placeholder's font is replaced by the tree's font in regular style.
                m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                m_inTreeNode.ImageIndex = (int)ImgList_TreeView.AlarmLimit;
                m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.AlarmLimit;

                m_inTreeNode.Tag =  m_ID; //save ID on tag 

                // Later Apply, Enter or close actions now update this row instead of inserting
                // another.
                m_IsNew = false;

                // Reloads from the new row by m_ID so the page shows the stored values.
                RefreshConfiguration();

                // Raised only if a handler is attached; the host updates its ribbon after an
                // insert.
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

      //  SetIDs
      //************************************************************
      // ID from "LimitAlarmDefinitions", Sequence from "$LimitAlarmDefinitions", ParentID 1;
      // both counters are advanced and saved.
      private static void SetIDs(CompMDB compMDB, DataSetOPC.LimitAlarmDefinitionsRow row)
      {
          // Each counter holds the next value to hand out: a counter at 12 gives the row 12 and
          // becomes 13.
          DataSetOPC.IDSequencesDataTable seqTable = compMDB.dataSet.IDSequences;

          Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqrow = seqTable.FindBySeqName("LimitAlarmDefinitions");
          row.ID = seqrow.ID;
          seqrow.ID = seqrow.ID + 1;

          row.ParentID = 1; //1 id the Area1 item sequence

          Ralmerio.CompOPC.DataSetOPC.IDSequencesRow seqSyncrow = seqTable.FindBySeqName("$LimitAlarmDefinitions");
          row.Sequence = seqSyncrow.ID;
          seqSyncrow.ID = seqSyncrow.ID + 1;

          // The advanced counters are written to the database at once, before the caller saves the
          // row.
          compMDB.UpdateData_IDSequences();
      }

      //  NewOneByString
      //************************************************************
     public  static bool NewOneByString( string strParameters, ref CompMDB compMDB )
        {
            try
            {
                // Location, Name, Deadband, Update rate (ms), HiHi/Hi/Lo/LoLo values,
                // HiHi/Hi/Lo/LoLo enables, then message body and severity for HiHi, Hi, Lo and
                // LoLo, HiHi/Hi/Lo/LoLo Req. Ack., RTN enable, RTN message: the export's order.
                string[]  items = strParameters.Split(new char[] { ',' });
                // Fewer than 26 fields rejects the line; extra fields are ignored, and a comma
                // inside a message shifts every later field.
                if (items.Length < 26) return false;

                // The location field, items[0], is not used; the row's parent is set by SetIDs.
                string strName = items[1];

                for (int i = 0; i < compMDB.dataSet.LimitAlarmDefinitions.Rows.Count; i++)
                {
                    if (strName == compMDB.dataSet.LimitAlarmDefinitions[i].Name)
                    {
                        // A duplicate name anywhere in the table rejects the line without a
                        // message.
                        return false;
                    }
                }

                Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable limitTable = compMDB.dataSet.LimitAlarmDefinitions;
                Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow limitRow = limitTable.NewLimitAlarmDefinitionsRow();

                limitRow.BeginEdit();

                limitRow.Name = strName;
                limitRow.Deadband = Convert.ToDouble(items[2]);
                // Milliseconds in the text become seconds in the row, e.g. "5000" gives 5.
                limitRow.UpdateRate = (Convert.ToDouble(items[3]) / 1000);

                limitRow.HiHiValue = Convert.ToDouble(items[4]);
                limitRow.HiValue = Convert.ToDouble(items[5]);
                limitRow.LoValue = Convert.ToDouble(items[6]);
                limitRow.LoLoValue = Convert.ToDouble(items[7]);

                // Convert.ToBoolean accepts "True" or "False" in any case; other text throws and
                // the catch returns false.
                limitRow.HiHiEnable = Convert.ToBoolean(items[8]);
                limitRow.HiEnable = Convert.ToBoolean(items[9]);
                limitRow.LoEnable = Convert.ToBoolean(items[10]);
                limitRow.LoLoEnable = Convert.ToBoolean(items[11]);

                limitRow.HiHiMessageBody = items[12];
                limitRow.HiHiSeverity = Convert.ToInt32(items[13]);
                limitRow.HiMessageBody = items[14];
                limitRow.HiSeverity = Convert.ToInt32(items[15]);
                limitRow.LoMessageBody = items[16];
                limitRow.LoSeverity = Convert.ToInt32(items[17]);
                limitRow.LoLoMessageBody = items[18];
                limitRow.LoLoSeverity = Convert.ToInt32(items[19]);

                limitRow.HiHiAckRequired = Convert.ToBoolean(items[20]);
                limitRow.HiAckRequired = Convert.ToBoolean(items[21]);
                limitRow.LoAckRequired = Convert.ToBoolean(items[22]);
                limitRow.LoLoAckRequired = Convert.ToBoolean(items[23]);

                limitRow.ReturnToNormalEnable = Convert.ToBoolean(items[24]);
                limitRow.ReturnToNormalMessageBody = items[25];

                SetIDs(compMDB, limitRow);
                limitRow.EndEdit();

                // add row in table
                limitTable.AddLimitAlarmDefinitionsRow(limitRow);

                if( compMDB .UpdateData_LimitAlarmDefinitions () ==  false) // update database
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any parse or dataset error becomes a plain false with no message, so callers
                // must report it themselves.
                return false; 
            }
        }

        /// <summary>
        /// Sets all four groups from their checkboxes each time, so it gives the same result
        /// whichever box raised it.
        /// </summary>
        private void chbxLimitEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a limit only disables editing of its fields. Their values are still
            // saved.
            txtHiHiValue.Enabled = txtHiHiMessage.Enabled = numUD_HiHiSeverity.Enabled = chbxHiHiAck.Enabled = chbxHiHiEnable.Checked;
            // The chained assignment gives the checkbox state to every control in the group.
            txtHiValue.Enabled = txtHiMessage.Enabled = numUD_HiSeverity.Enabled = chbxHiAck.Enabled = chbxHiEnable.Checked;
            txtLoValue.Enabled = txtLoMessage.Enabled = numUD_LoSeverity.Enabled = chbxLoAck.Enabled = chbxLoEnable.Checked;
            txtLoLoValue.Enabled = txtLoLoMessage.Enabled = numUD_LoLoSeverity.Enabled = chbxLoLoAck.Enabled = chbxLoLoEnable.Checked;
        }

        /// <summary>
        /// Enables the return-to-normal message only while that option is checked; the text is
        /// saved either way.
        /// </summary>
        private void chbxReturnNormal_CheckedChanged(object sender, EventArgs e)
        {
            txtReturnNormal.Enabled = chbxReturnNormal.Checked;
        }

        // SetupIcons
        private void SetupIcons()
        {
            // A new Bitmap is built from the resource image for the picture box.
            pictureBox1.Image = new Bitmap(IxviRa.Properties.Resources.p32_limit_alarm);
        }
    }
}
