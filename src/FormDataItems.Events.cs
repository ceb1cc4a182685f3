/*
 * Event handlers for a form that edits one data item in a tree. Name checks gate saving, and the
 * location and type radio buttons decide which option boxes may be used. Nearly every edit or key
 * press calls IsModifiedState(true). Apply, Enter and a Yes on closing all take the same route:
 * NewOne for a node that has not been saved yet, ApplyDataSet otherwise. A new, unsaved node is
 * taken out of the tree on Reset, or on closing if it is still unsaved.
 */
namespace IxviRa
{   
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.Security;
   using System.Security.Cryptography;
   using System.ServiceProcess;
   using System.Text;
   using System.Windows.Forms;
   using System.Runtime.InteropServices;
   using IxviRa;
   using Ralmerio.WinCtlLib;

   public partial class FormDataItems : System.Windows.Forms.Form
   {   private bool CheckInputName()
        {   string msg, caption; 
            // The empty check must come first, because the checks below read asciiBytes[0], which does not
            // exist for an empty name. The message needs a selected node that has a parent.
            if(txtName.Text.Length == 0)
            {  msg = "Can't update DataItems '\\\\" + treeView.SelectedNode.Parent.FullPath +
                     "\\<empty>'. Value in field 'Name' is require.";
               caption = "Error";
               MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
            }
            // The ASCII encoder turns any non-ASCII character into '?', so such a name fails the
            // checks below. For example "1Tank" fails here, because it does not start with a
            // letter.
            byte[] asciiBytes; asciiBytes = Encoding.ASCII.GetBytes(txtName.Text); 
            if(!(('a' <= asciiBytes[0] && asciiBytes[0] <= 'z') || ('A' <= asciiBytes[0] && asciiBytes[0] <= 'Z')))
            {  msg = "Can't update DataItems '\\\\" + treeView.SelectedNode.Parent.FullPath +
                     "\\" + txtName.Text + "'. DataItems name contain invalid character(s).";
               caption = "Error";
               MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
            }
            // Each character is encoded on its own and must be a letter, digit, underscore or
            // space. "Tank 1_A" passes, while "Tank-1" stops at '-'.
            for(int i=0;i<txtName.Text.Length; i++)
            {  asciiBytes = Encoding.ASCII.GetBytes(txtName.Text.Substring(i, 1));
               if(!(0x61 <= asciiBytes[0] && asciiBytes[0] <= 0x7a) && !(0x41 <= asciiBytes[0] && asciiBytes[0] <= 0x5a) &&
                  !(0x30 <= asciiBytes[0] && asciiBytes[0] <= 0x39) && asciiBytes[0] != '_' && asciiBytes[0] != ' ')
               {  msg = "Can't update DataItems '\\\\" + treeView.SelectedNode.Parent.FullPath +
                        "\\" + txtName.Text + "'. DataItems name contain invalid character(s).";
                  caption = "Error";
                  MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return false;
               }
            }
            return true;
        }
        /// <summary>
        /// Reset drops a node that was never saved. For an existing item the work is done by
        /// RefreshConfiguration.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {   if(m_IsNew)
            {  m_bIsModified = false;
               // The selection moves to the parent before the node is removed, so it never rests
               // on a node that has left the tree. A root node has no parent and is kept.
               treeView.SelectedNode = m_inTreeNode.Parent;
               if(m_inTreeNode.Parent != null) m_inTreeNode.Remove();
            }else RefreshConfiguration();
        }
        /// <summary>
        /// Same route as Enter in ctlKeyPressEnterApply and a Yes in ConfirmApply.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {   if(m_IsNew) {  NewOne(); return; }
            ApplyDataSet();
        }
        private void chbxManual_CheckStateChanged(object sender, System.EventArgs e)
        {   gbxManual.Enabled = chbxManual.Checked;
            IsModifiedState(true);
        }
        private void chbxConversion_CheckStateChanged(object sender, System.EventArgs e)
        {   conversionGroupBox.Enabled = chbxConversion.Checked;
            IsModifiedState(true);
        }
        private void chbx_CheckStateChanged(object sender, System.EventArgs e)
        {   IsModifiedState(true);
        }
        /// <summary>
        /// True is passed for the 0X and 1X locations, which forces BOOL and disables every other
        /// type. False re-enables those types but keeps the current choice.
        /// </summary>
        private void radioLocationTypeChange(bool b0X1X)
        {   if(b0X1X) {  radioBOOL.Checked = true; 
                         radioINT.Enabled = false; radioDINT.Enabled = false;
                         radioUINT.Enabled = false; radioUDINT.Enabled = false;
                         radioREAL.Enabled = false; radioSTRING.Enabled = false;
                      }else 
                      {  radioINT.Enabled = true; radioDINT.Enabled = true;
                         radioUINT.Enabled = true; radioUDINT.Enabled = true;
                         radioREAL.Enabled = true; radioSTRING.Enabled = true;
                      }
        }
        private void radio0X_CheckedChanged(object sender, System.EventArgs e)
        {  radioLocationTypeChange(true); 
           IsModifiedState(true);
        }
        private void radio1X_CheckedChanged(object sender, System.EventArgs e)
        {  radioLocationTypeChange(true); 
           IsModifiedState(true);
        }
        private void radio3X_CheckedChanged(object sender, System.EventArgs e)
        {  radioLocationTypeChange(false);
           IsModifiedState(true);
        }
        private void radio4X_CheckedChanged(object sender, System.EventArgs e)
        {  radioLocationTypeChange(false);
           IsModifiedState(true);
        }
        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set. So the
        /// modified mark happens twice, and the options are set only by the handler whose button is
        /// now checked.
        /// </summary>
        private void radioBOOL_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioBOOL.Checked)
           {  gbxDataLength.Enabled = false;
              chbxVector.Enabled = false;
              // Each option is first enabled or disabled, then a disabled one is unchecked, so no
              // hidden option stays on. An enabled one keeps its check. BOOL allows bit and alarm
              // options and picks the digital alarm list over the limit list.
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = true;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = false;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = false; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }
        /// <summary>
        /// STRING is the only type that enables the data length box. It turns off vector, bit,
        /// conversion and alarm, and leaves the limit alarm list usable.
        /// </summary>
        private void radioSTRING_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioSTRING.Checked)
           {   gbxDataLength.Enabled = true; chbxVector.Enabled = false;
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = false;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = false;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = false;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }
        /// <summary>
        /// UINT allows vector, bit, conversion and alarm, the same set as UDINT.
        /// </summary>
        private void radioUINT_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioUINT.Checked)
           {   gbxDataLength.Enabled = false; 
              chbxVector.Enabled = true; 
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = true;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = true;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }
        /// <summary>
        /// INT, REAL and DINT match UINT except that the bit option is disabled and unchecked.
        /// </summary>
        private void radioINT_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioINT.Checked)
           {  gbxDataLength.Enabled = false; 
              chbxVector.Enabled = true; 
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = false;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = true;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }            
        private void radioREAL_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioREAL.Checked)
           {  gbxDataLength.Enabled = false; 
              chbxVector.Enabled = true; 
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = false;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = true;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }            
        private void radioUDINT_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioUDINT.Checked)
           {  gbxDataLength.Enabled = false; 
              chbxVector.Enabled = true; 
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = true;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = true;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }                    
        private void radioDINT_CheckedChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
           if(radioDINT.Checked)
           {  gbxDataLength.Enabled = false; 
              chbxVector.Enabled = true; 
              if(!chbxVector.Enabled) chbxVector.Checked = chbxVector.Enabled;
              chbxBit.Enabled = false;
              if(!chbxBit.Enabled) chbxBit.Checked = chbxBit.Enabled;
              chbxConversion.Enabled = true;
              if(!chbxConversion.Enabled) chbxConversion.Checked = chbxConversion.Enabled;
              chbxAlarm.Enabled = true;
              if(!chbxAlarm.Enabled) chbxAlarm.Checked = chbxAlarm.Enabled;
              cbxLimitAlarm.Enabled = true; 
              cbxDigitalAlarm.Enabled = !cbxLimitAlarm.Enabled;
           }
        }            
        private void txt_TextChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
        }
        private void numUDStartAddr_ValueChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
        }
        private void chbxSimulate_CheckStateChanged(object sender, System.EventArgs e)
        {   gbxSimulation.Enabled = chbxSimulate.Checked;
            IsModifiedState(true);
        }

        private void cbx_SelectedIndexChanged(object sender, System.EventArgs e)
        {  IsModifiedState(true);
        }
        /// <summary>
        /// Any key marks the form as modified. Only Enter ('\r') applies, and only while Apply is
        /// enabled, so the Apply button's state also governs the keyboard.
        /// </summary>
        private void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {  IsModifiedState(true);
           if(e.KeyChar == '\r' && btnApply.Enabled)
           {  if(m_IsNew) {  NewOne(); return; }
              ApplyDataSet();
           }
        }
        private void numUD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {   ctlKeyPressEnterApply(e);
        }
        private void chbx_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {   ctlKeyPressEnterApply(e);
        }
        private void cbx_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {   ctlKeyPressEnterApply(e);
        }
        private void radio_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {   ctlKeyPressEnterApply(e);
        }
        private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {   ctlKeyPressEnterApply(e);
        }
        /// <summary>
        /// Fills the controls with defaults for a new data item. Every write below can fire the
        /// change handlers above. That is why m_bIsModified is cleared only at the end, so the
        /// defaults alone do not count as a change.
        /// </summary>
        private void InitialConfiguration()
        {  m_bRefreshConfiguration = true;
           // The name is made unique among the parent's children; a node without a parent just
           // gets the plain default.
           if(m_inTreeNode.Parent != null)  txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewDataItem");
           else                             txtName.Text = "NewDataItem";
           txtDescription.Text = "";
           chbxSimulate.Checked = false;
           // Template data items start at address 0, all others at 1.
           if(m_iIsDataItemsType == (int)DataItemsType.Template2DataItemsRoot || m_iIsDataItemsType == (int)DataItemsType.Template2DataItems) 
              numUDStartAddr.Value = 0;
           else  numUDStartAddr.Value = 1;
           // 4X is set before UINT, so its handler re-enables the type buttons first. UINT's
           // handler then sets the option boxes.
           radio4X.Checked = true;
           radioUINT.Checked = true;
           // The first type; its register list comes with its first register chosen.
           cbxFatekType.SelectedIndex = 0;
           chbxSimulate.Checked = false;
           cbxSignal.SelectedIndex = 0;
           chbxManual.Checked = false;
           txtManual.Text = "";
           chbxConversion.Checked = false;
           cbxConversion.SelectedIndex = 0;
           chbxAlarm.Checked = false;
           cbxLimitAlarm.SelectedIndex = 0;
           cbxDigitalAlarm.SelectedIndex = 0;
           txtMessPrefix.Text = "";
           // Bit, count, data length and vector get their defaults only after the type handlers
           // above have enabled or disabled those options.
           chbxBit.Checked = false; numUD_Bit.Value = 0;
           numUD_Count.Value = 1;
           numUD_DataLength.Value = 10;
           chbxVector.Checked = false; numUD_Vector.Value = 20;
           m_bRefreshConfiguration = false;
           // Both buttons are enabled at once, so a new item can be saved or dropped without
           // further edits.
           btnApply.Enabled = true; btnReset.Enabled = true;
           m_bIsModified = false;
        }
        public void Focus_txtName()
        {   this.txtName.Focus();
        }

        /// <summary>
        /// For an unsaved node the user is first offered a save. m_IsNew is then tested again,
        /// because ConfirmApply may have called NewOne. A node still unsaved at that point is
        /// removed.
        /// </summary>
        private void FormDataItems_FormClosed(object sender, FormClosedEventArgs e)
        {   if(m_IsNew) ConfirmApply();
            if(m_IsNew)
            {  treeView.BeginUpdate();
               if(m_inTreeNode.Parent != null) m_inTreeNode.Remove();
               treeView.EndUpdate();
            }
        }
        /// <summary>
        /// Asks only when something was changed. Yes saves by the same route as Apply, and No
        /// discards nothing itself.
        /// </summary>
        private void ConfirmApply()
        {   if(m_bIsModified)
            {   string msg = "The data has been changed.\nDo you want to save the changes?";
                string caption = "Confirm";
                if(MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, 
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                {   if(m_IsNew) {  NewOne(); return; }
                    ApplyDataSet();
                }
            }
        }
   }
}
