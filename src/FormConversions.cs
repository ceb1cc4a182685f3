/*
 * Edits one row of the Conversions table in the shared CompMDB dataset: its name, conversion type,
 * clamping mode and the EU, IR and clamp ranges. One constructor opens an existing row by ID. The
 * other opens a new one, with the tree node selected at that moment standing for the unsaved item.
 * On Load, new mode fills defaults and edit mode reads the row from the dataset. While the code
 * itself fills the controls, m_bRefreshConfiguration is set so that change events do not mark the
 * form modified. Apply, Enter or the prompt on close send the data to ApplyDataSet (update) or
 * NewOne (insert); both validate, write the row and save it through UpdateData_Conversions.
 * NewOneByString runs the same insert from a comma-separated string, with no UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Ralmerio.CompOPC;
using Ralmerio.WinCtlLib;

namespace IxviRa
{
    public class FormConversions : Form
    {
        /// <summary>
        /// ID of the Conversions row shown. It is -1 in new mode until NewOne stores the ID it
        /// assigned.
        /// </summary>
        private int m_ID;
        /// <summary>
        /// Dataset holder passed in by the caller. All reads, inserts and saves go through it.
        /// </summary>
        private Ralmerio.CompOPC.CompMDB m_compMDB;
        private TreeView treeView;
        private ToolStripStatusLabel StatusLabelInfo;
        /// <summary>
        /// True while code is filling the controls. IsModifiedState ignores every call while it is
        /// set, so loading values does not enable Apply or Restore.
        /// </summary>
        private bool m_bRefreshConfiguration;
        /// <summary>
        /// Picks the save path: NewOne while true, ApplyDataSet once false. It is cleared only
        /// after NewOne saves successfully.
        /// </summary>
        private bool m_IsNew;
        /// <summary>
        /// Tree node selected when the form was built. In new mode it is removed on Restore, or on
        /// close if no insert succeeded; after an insert it is turned into the saved item's node.
        /// </summary>
        private TreeNode m_inTreeNode;
        /// <summary>
        /// Set only by IsModifiedState(true) outside a refresh. RefreshConfiguration,
        /// InitialConfiguration and Restore clear it, and ConfirmApply reads it to decide whether
        /// to prompt.
        /// </summary>
        private bool m_bIsModified;
        private System.ComponentModel.IContainer components;
        private Button btnReset;
        private Button btnApply;
        private PictureBox pictureBox1;
        private TextBox txtName;
        private GroupBox gbxType;
        private GroupBox gbxClamp;
        private GroupBox gbxConversionParam;
        private RadioButton radioTypeSquare;
        private RadioButton radioTypeLinear;
        private RadioButton radioTypeNone;
        private GroupBox gbxClampParam;
        private RadioButton radioClampAsSpecified;
        private RadioButton radioClampOnEU;
        private RadioButton radioClampNone;
        private GroupBox gbxIR;
        private Label labHighIR;
        private TextBox txtLowIR;
        private Label labLowIR;
        private GroupBox gbxEU;
        private TextBox txtHighEU;
        private TextBox txtLowEU;
        private Label labHighEU;
        private Label labLowEU;
        private TextBox txtHighIR;
        private Label labHighClamp;
        private TextBox txtHighClamp;
        private TextBox txtLowClamp;
        private Label labLowClamp;

        /// <summary>
        /// Raised after a successful insert in NewOne, and only if a handler is attached.
        /// </summary>
        public event UpdateRibbonEventHandler UpdateRibbon;

        /// <summary>
        /// Edit mode for the row with i_ID. InitializeComponent runs first so the controls exist
        /// before Load reads or fills them.
        /// </summary>
        public FormConversions(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
        {
            InitializeComponent();
            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;
            m_ID = i_ID;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = false;
            m_bIsModified = false;
        }

        /// <summary>
        /// New mode: there is no row yet, so m_ID is -1 until NewOne assigns one.
        /// </summary>
        public FormConversions(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo)
        {
            InitializeComponent();
            m_compMDB = i_compMDB;
            treeView = i_treeView;
            StatusLabelInfo = i_StatusLabelInfo;
            m_ID = -1;
            m_inTreeNode = treeView.SelectedNode;
            m_IsNew = true;
            m_bIsModified = false;
        }

        /// <summary>
        /// Loads the icon, then fills the controls with defaults (new) or from the dataset (edit).
        /// Any exception is shown in a message box and the form stays open.
        /// </summary>
        private void FormConversions_Load(object sender, EventArgs e)
        {
            SetupIcons();
            try
            {
                if (m_IsNew == true)
                {
                    InitialConfiguration();
                }
                else
                {
                    RefreshConfiguration();
                }
            }
            catch (Exception ex)
            {
                String strMessage = ex.Message;
                String strCaption = "Exception";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads every control from the row whose ID equals m_ID. It ends with the form
        /// unmodified and Apply and Restore disabled.
        /// </summary>
        private void RefreshConfiguration()
        {
            DataRow[] resultRows;
            DataSetOPC.ConversionsRow EditRow;

            m_bIsModified = false;
            // Set before touching any control, because each Text or Checked change below raises
            // events that would otherwise call IsModifiedState(true).
            m_bRefreshConfiguration = true;

            // The filter compares ID against a quoted literal, for example m_ID 12 gives "ID =
            // '12'". Exactly one match is required.
            resultRows = m_compMDB.dataSet.Conversions.Select("ID = '" + m_ID.ToString() + "'");
            if (resultRows.Length == 1)
            {
                EditRow = (Ralmerio.CompOPC.DataSetOPC.ConversionsRow)resultRows[0];
                txtName.Text = EditRow.Name;

                // A stored type outside the three known values shows as None. The radio events
                // still switch the EU and IR boxes on or off even while the refresh flag is set.
                switch (EditRow.Type)
                {
                    case (int)ConversionsType.None: radioTypeNone.Checked = true; break;
                    case (int)ConversionsType.Linear: radioTypeLinear.Checked = true; break;
                    case (int)ConversionsType.SquareRoot: radioTypeSquare.Checked = true; break;
                    default: radioTypeNone.Checked = true; break;
                }

                switch (EditRow.Clamping)
                {
                    case (int)ConversionsClamp.None: radioClampNone.Checked = true; break;
                    case (int)ConversionsClamp.ClampOnEU: radioClampOnEU.Checked = true; break;
                    case (int)ConversionsClamp.AsSpecifiedValue: radioClampAsSpecified.Checked = true; break;
                    default: radioClampNone.Checked = true; break;
                }

                // Format "F" prints fixed-point with the culture's default decimals, so a stored
                // 100 shows as 100.00 when that default is 2.
                txtHighEU.Text = EditRow.HighEU.ToString("F");
                txtLowEU.Text = EditRow.LowEU.ToString("F");
                txtHighIR.Text = EditRow.HighIR.ToString("F");
                txtLowIR.Text = EditRow.LowIR.ToString("F");
                txtHighClamp.Text = EditRow.HighClamp.ToString("F");
                txtLowClamp.Text = EditRow.LowClamp.ToString("F");

            }
            else
            {
                // With zero or several matching rows, only the status label changes and the
                // controls keep what they held before.
                StatusLabelInfo.Text = "Failed to refresh configuration! .";
            }

            // The flag is cleared before IsModifiedState(false), because that call is ignored
            // while the flag is set and the buttons would stay enabled.
            m_bRefreshConfiguration = false;
            IsModifiedState(false);
        }

        /// <summary>
        /// Points the form at another row and reloads it. m_IsNew is left as it is.
        /// </summary>
        public void SetCurrencyManagerPos(int i_ID)
        {
            m_ID = i_ID; //Goto specified ID
            RefreshConfiguration();
        }

        /// <summary>
        /// While refreshing, this does nothing. Otherwise it sets both buttons to i_bModified. A
        /// true value latches m_bIsModified; false does not clear it.
        /// </summary>
        private void IsModifiedState(Boolean i_bModified)
        {
            if (!m_bRefreshConfiguration)
            {
                btnApply.Enabled = i_bModified;
                btnReset.Enabled = i_bModified;
                if (i_bModified) { m_bIsModified = true; }
            }
        }

        /// <summary>
        /// Updates the existing row. Order: required fields, number parsing, range checks, row
        /// lookup, sibling name check, write, save. Any failure shows a message and returns false.
        /// </summary>
        private Boolean ApplyDataSet()
        {
            try
            {
                if (CheckInputName() == false) return false;

                //Check EU Double Data
                double cHighEU = Convert.ToDouble(txtHighEU.Text);
                // Text that is not a number throws a FormatException here. The catch below shows
                // its message and returns false.
                double cLowEU = Convert.ToDouble(txtLowEU.Text);
                double cHighIR = Convert.ToDouble(txtHighIR.Text);
                double cLowIR = Convert.ToDouble(txtLowIR.Text);
                double cHighClamp = Convert.ToDouble(txtHighClamp.Text);
                double cLowClamp = Convert.ToDouble(txtLowClamp.Text);
                // The check is strict, so equal bounds are rejected, for example Low EU 0 and High
                // EU 0. It runs even when the EU group box is disabled by Type None.
                if (cLowEU >= cHighEU)
                {
                    String strMessage = "Low EU >= High EU";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLowEU.Focus();
                    return false;
                }

                // Clamp bounds are checked in every clamping mode, because the disabled clamp
                // boxes still hold values that get saved.
                if (cLowClamp >= cHighClamp)
                {
                    String strMessage = "Low Clamp >= High Clamp";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLowClamp.Focus();
                    return false;
                }

                DataRow[] resultRows = m_compMDB.dataSet.Conversions.Select("ID = '" + m_ID.ToString() + "'");
                if (resultRows.Length == 1)
                {
                    DataSetOPC.ConversionsRow TableRow = (Ralmerio.CompOPC.DataSetOPC.ConversionsRow)resultRows[0];


                    // A name clashes only with another row (different ID) under the same ParentID.
                    // The comparison is exact and case-sensitive, so the row may keep its own
                    // name.
                    for (int i = 0; i < m_compMDB.dataSet.Conversions.Rows.Count; i++)
                    {
                        if (m_compMDB.dataSet.Conversions[i].ID != m_ID && 
                            m_compMDB.dataSet.Conversions[i].ParentID == TableRow.ParentID &&
                            this.txtName.Text == m_compMDB.dataSet.Conversions[i].Name)
                        {
                            String strMessage = "Can't update Conversion '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. " +
                                                "Conversion with the name you specified already exists. Specify a different Conversion name.";
                            String strCaption = "Error";
                            MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    //Edit the existing one in dataset.

                    TableRow.BeginEdit();

                    // The writes are wrapped in BeginEdit and EndEdit, so the row's change events
                    // fire once at EndEdit rather than for each field.
                    TableRow.Name = txtName.Text;
                    // The chosen radio button maps to the stored type. If none is checked, the
                    // type falls back to None.
                    if (radioTypeNone.Checked) TableRow.Type = (int)ConversionsType.None;
                    else if (radioTypeLinear.Checked) TableRow.Type = (int)ConversionsType.Linear;
                    else if (radioTypeSquare.Checked) TableRow.Type = (int)ConversionsType.SquareRoot;
                    else TableRow.Type = (int)ConversionsType.None;

                    // Same mapping for clamping. If none is checked, clamping falls back to None.
                    if (radioClampNone.Checked) TableRow.Clamping = (int)ConversionsClamp.None;
                    else if (radioClampOnEU.Checked) TableRow.Clamping = (int)ConversionsClamp.ClampOnEU;
                    else if (radioClampAsSpecified.Checked) TableRow.Clamping = (int)ConversionsClamp.AsSpecifiedValue;
                    else TableRow.Clamping = (int)ConversionsClamp.None;

                    TableRow.HighEU = cHighEU;
                    TableRow.LowEU = cLowEU;
                    TableRow.HighIR = cHighIR;
                    TableRow.LowIR = cLowIR;
                    TableRow.HighClamp = cHighClamp;
                    TableRow.LowClamp = cLowClamp;

                    // Commits the field edits to the row before the table is saved.
                    TableRow.EndEdit();

                    //Update all data set to database
                    if (m_compMDB.UpdateData_Conversions())
                    {
                        // Runs only after the Conversions save succeeds: the "$Conversions"
                        // sequence is advanced through CompMDB and the IDSequences table is saved.
                        m_compMDB.AddSequenceNum("$Conversions");
                        m_compMDB.UpdateData_IDSequences();

                        IsModifiedState(false);
                        // The node's text changes to match the new name. RefreshConfiguration then
                        // reloads the saved values and disables the buttons again.
                        treeView.SelectedNode.Text = txtName.Text;
                        RefreshConfiguration();
                    }
                    else
                    {
                        String strMessage = "Failed to apply setting.";
                        String strCaption = "Error";
                        MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    // No single row matched m_ID, so nothing is written.
                    String strMessage = "Failed to apply setting. Can not get the information of database!";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                String strMessage = ex.Message;
                String strCaption = "Error";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool CheckInputName()
        {
            if (txtName.Text.Length == 0)
            {
                String strMessage = "Can't update Conversions '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\<empty>'. Value in field 'Name' is require.";
                String strCaption = "Error";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if ((txtHighEU.Text.Length == 0) ||
                (txtLowEU.Text.Length == 0) ||
                (txtLowIR.Text.Length == 0) ||
                (txtHighIR.Text.Length == 0) ||
                (txtLowClamp.Text.Length == 0) ||
                (txtHighClamp.Text.Length == 0))
            {
                String strMessage = "Please enter a double value.";
                String strCaption = "Error";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared TextChanged handler for all seven text boxes.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            IsModifiedState(true);
        }

        /// <summary>
        /// Type None disables the EU and IR groups. The handler does not test Checked, so it also
        /// runs when this button is unchecked.
        /// </summary>
        private void radioTypeNone_CheckedChanged(object sender, EventArgs e)
        {
            gbxEU.Enabled = false;
            gbxIR.Enabled = false;

            IsModifiedState(true);
        }

        /// <summary>
        /// Linear enables the EU and IR groups. Like its siblings, it runs on both check and
        /// uncheck.
        /// </summary>
        private void radioTypeLinear_CheckedChanged(object sender, EventArgs e)
        {
            gbxEU.Enabled = true;
            gbxIR.Enabled = true;

            IsModifiedState(true);
        }

        /// <summary>
        /// Square root enables the same two groups as Linear.
        /// </summary>
        private void radioTypeSquare_CheckedChanged(object sender, EventArgs e)
        {
            gbxEU.Enabled = true;
            gbxIR.Enabled = true;

            IsModifiedState(true);
        }

        /// <summary>
        /// Clamp None disables the custom clamp bounds.
        /// </summary>
        private void radioClampNone_CheckedChanged(object sender, EventArgs e)
        {
            gbxClampParam.Enabled = false;

            IsModifiedState(true);
        }

        /// <summary>
        /// Clamp on EU also disables the custom clamp bounds.
        /// </summary>
        private void radioClampOnEU_CheckedChanged(object sender, EventArgs e)
        {
            gbxClampParam.Enabled = false;

            IsModifiedState(true);
        }

        /// <summary>
        /// Only As Specified Value enables the custom clamp bounds.
        /// </summary>
        private void radioClampAsSpecified_CheckedChanged(object sender, EventArgs e)
        {
            gbxClampParam.Enabled = true;

            IsModifiedState(true);
        }

        /// <summary>
        /// Every key press marks the form modified. That enables Apply, so Enter ('\r') then
        /// normally saves through the path for the current mode. During a refresh IsModifiedState
        /// is ignored and Apply may stay disabled.
        /// </summary>
        private void ctlKeyPressEnterApply(KeyPressEventArgs e)
        {
            IsModifiedState(true);

            if ((e.KeyChar == '\r') && (btnApply.Enabled == true))
            {
                if (m_IsNew == false)
                {
                    ApplyDataSet();
                }
                else
                {
                    NewOne();
                }
            }
        }

        /// <summary>
        /// Key presses from the text boxes share the Enter-to-apply logic.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }

        /// <summary>
        /// Key presses from the radio buttons share the same logic.
        /// </summary>
        private void radio_KeyPress(object sender, KeyPressEventArgs e)
        {
            ctlKeyPressEnterApply(e);
        }

        /// <summary>
        /// In new mode, Restore discards the placeholder. The modified flag is cleared first so the
        /// close prompt will not appear, and the node is removed only if it still has a parent,
        /// which also skips a second removal. In edit mode it reloads the row.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (m_IsNew == true)
            {
                m_bIsModified = false;
                treeView.SelectedNode = m_inTreeNode.Parent;
                if (m_inTreeNode.Parent != null) m_inTreeNode.Remove();
            }
            else
            {
                RefreshConfiguration();
            }
        }

        /// <summary>
        /// Saves through ApplyDataSet or NewOne, depending on whether the row exists yet.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (m_IsNew == false)
            {
                ApplyDataSet();
            }
            else
            {
                NewOne();
            }
        }

        /// <summary>
        /// Fills defaults for a new item: Linear, clamp on EU, EU 0..100, IR 0..10000, clamp
        /// 0..100. The name comes from UIclass.UniqueName under the node's parent, or
        /// "NewConversion" if there is no parent. Apply and Restore are enabled directly so the
        /// defaults can be saved at once, while m_bIsModified stays false so closing without edits
        /// does not prompt.
        /// </summary>
        private void InitialConfiguration()
        {
            m_bRefreshConfiguration = true;
            if (m_inTreeNode.Parent != null)
            {
                txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewConversion");
            }
            else
            {
                txtName.Text = "NewConversion";
            }

            radioTypeLinear.Checked = true;
            radioClampOnEU.Checked = true;
            txtHighEU.Text = "100";
            txtLowEU.Text = "0";
            txtHighIR.Text = "10000";
            txtLowIR.Text = "0";
            txtHighClamp.Text = "100";
            txtLowClamp.Text = "0";

            m_bRefreshConfiguration = false;

            btnApply.Enabled = true;
            btnReset.Enabled = true;
            m_bIsModified = false;
        }

        /// <summary>
        /// Lets the host move keyboard focus to the name box.
        /// </summary>
        public void Focus_txtName()
        {
            txtName.Focus();
        }

        /// <summary>
        /// In new mode the user may first save through ConfirmApply. A successful insert sets
        /// m_IsNew to false, so the second test then keeps the node. Otherwise the placeholder is
        /// removed inside BeginUpdate and EndUpdate.
        /// </summary>
        private void FormConversions_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_IsNew == true) ConfirmApply();

            if (m_IsNew == true)
            {
                treeView.BeginUpdate();
                if (m_inTreeNode.Parent != null) m_inTreeNode.Remove();
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Prompts only when something was edited. On Yes it saves through the path for the current
        /// mode and ignores whether the save worked.
        /// </summary>
        private void ConfirmApply()
        {
            if (m_bIsModified == true)
            {
                String strMessage = "The data has been changed.\nDo you want to save the changes?";
                String strCaption = "Confirm";
                if (MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (m_IsNew == false) ApplyDataSet();
                    else NewOne();
                }
            }
        }

        /// <summary>
        /// Inserts a new row. Unlike ApplyDataSet, the name must be unique across the whole table,
        /// whatever the parent. The row then gets its ID and Sequence from IDSequences counters and
        /// is saved.
        /// </summary>
        Boolean NewOne()
        {
            try
            {
                if (CheckInputName() == false) return false;

                for (int i = 0; i < m_compMDB.dataSet.Conversions.Rows.Count; i++)
                {
                    if (this.txtName.Text == m_compMDB.dataSet.Conversions[i].Name)
                    {
                        String strMessage = "Can't insert Conversion '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. " +
                                            "Conversion with the name you specified already exists. Specify a different Conversion name.";
                        String strCaption = "Error";
                        MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //Check EU Double Data
                double cHighEU = Convert.ToDouble(txtHighEU.Text);
                double cLowEU = Convert.ToDouble(txtLowEU.Text);
                double cHighIR = Convert.ToDouble(txtHighIR.Text);
                double cLowIR = Convert.ToDouble(txtLowIR.Text);
                double cHighClamp = Convert.ToDouble(txtHighClamp.Text);
                double cLowClamp = Convert.ToDouble(txtLowClamp.Text);
                if (cLowEU >= cHighEU)
                {
                    String strMessage = "Low EU >= High EU";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLowEU.Focus();
                    return false;
                }

                if (cLowClamp >= cHighClamp)
                {
                    String strMessage = "Low Clamp >= High Clamp";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLowClamp.Focus();
                    return false;
                }

                // IDSequences rows named "Conversions" and "$Conversions" act as counters. If
                // FindBySeqName finds neither, the null dereference throws and the catch reports
                // it.
                DataSetOPC.IDSequencesDataTable idSequencesTable = m_compMDB.dataSet.IDSequences;
                DataSetOPC.ConversionsDataTable ConversionsTable = m_compMDB.dataSet.Conversions;
                DataSetOPC.ConversionsRow newRow = ConversionsTable.NewConversionsRow();
                newRow.BeginEdit();

                newRow.Name = txtName.Text;
                if (radioTypeNone.Checked) newRow.Type = (int)ConversionsType.None;
                else if (radioTypeLinear.Checked) newRow.Type = (int)ConversionsType.Linear;
                else if (radioTypeSquare.Checked) newRow.Type = (int)ConversionsType.SquareRoot;
                else newRow.Type = (int)ConversionsType.None;

                if (radioClampNone.Checked) newRow.Clamping = (int)ConversionsClamp.None;
                else if (radioClampOnEU.Checked) newRow.Clamping = (int)ConversionsClamp.ClampOnEU;
                else if (radioClampAsSpecified.Checked) newRow.Clamping = (int)ConversionsClamp.AsSpecifiedValue;
                else newRow.Clamping = (int)ConversionsClamp.None;

                newRow.HighEU = cHighEU;
                newRow.LowEU = cLowEU;
                newRow.HighIR = cHighIR;
                newRow.LowIR = cLowIR;
                newRow.HighClamp = cHighClamp;
                newRow.LowClamp = cLowClamp;

                DataSetOPC.IDSequencesRow idSeqRow = idSequencesTable.FindBySeqName("Conversions");
                // Takes the current counter and then increments it. For example, a counter of 7
                // gives the row ID 7 and leaves 8 for the next insert.
                newRow.ID = idSeqRow.ID;
                idSeqRow.ID++;

                // ParentID is always 1 for rows inserted here.
                newRow.ParentID = 1;

                DataSetOPC.IDSequencesRow SeqRow = idSequencesTable.FindBySeqName("$Conversions");
                newRow.Sequence = SeqRow.ID;
                SeqRow.ID++;
                // The advanced counters are saved before the new row is added and the Conversions
                // table is saved.
                m_compMDB.UpdateData_IDSequences();

                newRow.EndEdit();
                // Adding the row to the table makes the save below include it.
                ConversionsTable.AddConversionsRow(newRow);

                //Update data set to database
                if (m_compMDB.UpdateData_Conversions())
                {
                    // After the save succeeds, m_ID takes the new ID and the placeholder node
                    // becomes the item's node: its text, regular font, images and Tag (holding the
                    // ID) are set.
                    IsModifiedState(false);
                    m_ID = newRow.ID;
                    
                    m_inTreeNode.Text = txtName.Text;
                    m_inTreeNode.NodeFont = new System.Drawing.Font(treeView.Font, FontStyle.Regular);
                    m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Conversions;
                    m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Conversions;
                    m_inTreeNode.Tag = m_ID;
                    // Clearing m_IsNew sends later applies to ApplyDataSet and stops FormClosed
                    // from removing the node.
                    m_IsNew = false;
                    // Reloads from the dataset by the new ID, which also disables the buttons.
                    RefreshConfiguration();
                    if (UpdateRibbon != null)
                    {
                        UpdateRibbon();
                    }
                }
                else
                {
                    // The unsaved row is removed from the table when the save fails.
                    ConversionsTable.RemoveConversionsRow(newRow);
                    String strMessage = "Failed to add new conversion.";
                    String strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                String strMessage = ex.Message;
                String strCaption = "Exception";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Static insert without UI. Expected tokens: 1 name, 2 type text, 3 Low EU, 4 High EU, 5
        /// Low IR, 6 High IR, 7 clamping text, 8 low clamp, 9 high clamp. Low comes before high in
        /// each pair. Fewer than 10 tokens, a duplicate name, a bad range, a failed save or any
        /// exception returns false without a message.
        /// </summary>
        public static bool NewOneByString(string strParameters, ref CompMDB compMDB)
        {
            string[] tokens;

            try
            {
                // Split does not trim, so " Flow" and "Flow" are different names. Tokens after the
                // tenth are ignored.
                tokens = strParameters.Split(',');
                if (tokens.Length < 10) return false;

                string strOperation = tokens[0];
                string strName = tokens[1];
                string strType = tokens[2];
                string strLowEU = tokens[3];
                string strHighEU = tokens[4];
                string strLowIR = tokens[5];
                string strHighIR = tokens[6];
                string strClamping = tokens[7];
                string strLowClamping = tokens[8];
                string strHighClamping = tokens[9];

                // As in NewOne, the name is compared exactly against every row in the table.
                for (int i = 0; i < compMDB.dataSet.Conversions.Rows.Count; i++)
                {
                    if (strName == compMDB.dataSet.Conversions[i].Name)
                    {
                        return false;
                    }
                }

                //Check EU Double Data
                double cHighEU = Convert.ToDouble(strHighEU);
                double cLowEU = Convert.ToDouble(strLowEU);
                double cHighIR = Convert.ToDouble(strHighIR);
                double cLowIR = Convert.ToDouble(strLowIR);
                double cHighClamp = Convert.ToDouble(strHighClamping);
                double cLowClamp = Convert.ToDouble(strLowClamping);
                // The bounds must rise strictly: "0" and "100" pass, while "100" and "100" fail.
                if (cLowEU >= cHighEU)
                {
                    return false;
                }

                if (cLowClamp >= cHighClamp)
                {
                    return false;
                }

                DataSetOPC.IDSequencesDataTable idSequencesTable = compMDB.dataSet.IDSequences;
                DataSetOPC.ConversionsDataTable ConversionsTable = compMDB.dataSet.Conversions;
                DataSetOPC.ConversionsRow newRow = ConversionsTable.NewConversionsRow();
                newRow.BeginEdit();

                newRow.Name = strName;
                // Type and clamping text are converted to stored values by CompMDB's static
                // lookups.
                newRow.Type = CompMDB.GetIndex_ConversionsType(strType);
                newRow.Clamping = CompMDB.GetIndex_ConversionsClamp(strClamping);

                newRow.HighEU = cHighEU;
                newRow.LowEU = cLowEU;
                newRow.HighIR = cHighIR;
                newRow.LowIR = cLowIR;
                newRow.HighClamp = cHighClamp;
                newRow.LowClamp = cLowClamp;

                // Same counter handling as NewOne: the row takes the current "Conversions" value,
                // the counter is incremented, and "$Conversions" supplies Sequence.
                DataSetOPC.IDSequencesRow idSeqRow = idSequencesTable.FindBySeqName("Conversions");
                newRow.ID = idSeqRow.ID;
                idSeqRow.ID++;

                newRow.ParentID = 1;

                DataSetOPC.IDSequencesRow SeqRow = idSequencesTable.FindBySeqName("$Conversions");
                newRow.Sequence = SeqRow.ID;
                SeqRow.ID++;
                compMDB.UpdateData_IDSequences();

                newRow.EndEdit();
                ConversionsTable.AddConversionsRow(newRow);
                
                //Update data set to database
                if (!compMDB.UpdateData_Conversions())
                {
                    return false;
                }

                //Update is completely success.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region SetIcon
        /// <summary>
        /// Copies the icon resource into a new Bitmap for the picture box.
        /// </summary>
        private void SetupIcons()
        {
            pictureBox1.Image = new System.Drawing.Bitmap(IxviRa.Properties.Resources.p32_data_scaling);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Every text box is wired to txt_TextChanged and
        /// txt_KeyPress, and each radio button to its own CheckedChanged handler plus
        /// radio_KeyPress. The name is limited to 50 characters, and Load and FormClosed are hooked
        /// on a borderless form.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label labName;
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.gbxType = new System.Windows.Forms.GroupBox();
            this.radioTypeSquare = new System.Windows.Forms.RadioButton();
            this.radioTypeLinear = new System.Windows.Forms.RadioButton();
            this.radioTypeNone = new System.Windows.Forms.RadioButton();
            this.gbxClamp = new System.Windows.Forms.GroupBox();
            this.gbxClampParam = new System.Windows.Forms.GroupBox();
            this.labHighClamp = new System.Windows.Forms.Label();
            this.txtHighClamp = new System.Windows.Forms.TextBox();
            this.txtLowClamp = new System.Windows.Forms.TextBox();
            this.labLowClamp = new System.Windows.Forms.Label();
            this.radioClampAsSpecified = new System.Windows.Forms.RadioButton();
            this.radioClampOnEU = new System.Windows.Forms.RadioButton();
            this.radioClampNone = new System.Windows.Forms.RadioButton();
            this.gbxConversionParam = new System.Windows.Forms.GroupBox();
            this.gbxIR = new System.Windows.Forms.GroupBox();
            this.labHighIR = new System.Windows.Forms.Label();
            this.txtHighIR = new System.Windows.Forms.TextBox();
            this.txtLowIR = new System.Windows.Forms.TextBox();
            this.labLowIR = new System.Windows.Forms.Label();
            this.gbxEU = new System.Windows.Forms.GroupBox();
            this.txtHighEU = new System.Windows.Forms.TextBox();
            this.txtLowEU = new System.Windows.Forms.TextBox();
            this.labHighEU = new System.Windows.Forms.Label();
            this.labLowEU = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            labName = new System.Windows.Forms.Label();
            this.gbxType.SuspendLayout();
            this.gbxClamp.SuspendLayout();
            this.gbxClampParam.SuspendLayout();
            this.gbxConversionParam.SuspendLayout();
            this.gbxIR.SuspendLayout();
            this.gbxEU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labName
            // 
            labName.AutoSize = true;
            labName.Location = new System.Drawing.Point(56, 21);
            labName.Name = "labName";
            labName.Size = new System.Drawing.Size(35, 12);
            labName.TabIndex = 46;
            labName.Text = "Name:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 49;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 50;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 18);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 22);
            this.txtName.TabIndex = 47;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // gbxType
            // 
            this.gbxType.Controls.Add(this.radioTypeSquare);
            this.gbxType.Controls.Add(this.radioTypeLinear);
            this.gbxType.Controls.Add(this.radioTypeNone);
            this.gbxType.Location = new System.Drawing.Point(15, 60);
            this.gbxType.Name = "gbxType";
            this.gbxType.Size = new System.Drawing.Size(395, 50);
            this.gbxType.TabIndex = 51;
            this.gbxType.TabStop = false;
            this.gbxType.Text = "Conversion Type";
            // 
            // radioTypeSquare
            // 
            this.radioTypeSquare.AutoSize = true;
            this.radioTypeSquare.Location = new System.Drawing.Point(233, 21);
            this.radioTypeSquare.Name = "radioTypeSquare";
            this.radioTypeSquare.Size = new System.Drawing.Size(77, 16);
            this.radioTypeSquare.TabIndex = 0;
            this.radioTypeSquare.Text = "Square root";
            this.radioTypeSquare.UseVisualStyleBackColor = true;
            this.radioTypeSquare.CheckedChanged += new System.EventHandler(this.radioTypeSquare_CheckedChanged);
            this.radioTypeSquare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioTypeLinear
            // 
            this.radioTypeLinear.AutoSize = true;
            this.radioTypeLinear.Location = new System.Drawing.Point(158, 21);
            this.radioTypeLinear.Name = "radioTypeLinear";
            this.radioTypeLinear.Size = new System.Drawing.Size(53, 16);
            this.radioTypeLinear.TabIndex = 0;
            this.radioTypeLinear.Text = "Linear";
            this.radioTypeLinear.UseVisualStyleBackColor = true;
            this.radioTypeLinear.CheckedChanged += new System.EventHandler(this.radioTypeLinear_CheckedChanged);
            this.radioTypeLinear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioTypeNone
            // 
            this.radioTypeNone.AutoSize = true;
            this.radioTypeNone.Location = new System.Drawing.Point(25, 21);
            this.radioTypeNone.Name = "radioTypeNone";
            this.radioTypeNone.Size = new System.Drawing.Size(108, 16);
            this.radioTypeNone.TabIndex = 0;
            this.radioTypeNone.Text = "None (make float)";
            this.radioTypeNone.UseVisualStyleBackColor = true;
            this.radioTypeNone.CheckedChanged += new System.EventHandler(this.radioTypeNone_CheckedChanged);
            this.radioTypeNone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // gbxClamp
            // 
            this.gbxClamp.Controls.Add(this.gbxClampParam);
            this.gbxClamp.Controls.Add(this.radioClampAsSpecified);
            this.gbxClamp.Controls.Add(this.radioClampOnEU);
            this.gbxClamp.Controls.Add(this.radioClampNone);
            this.gbxClamp.Location = new System.Drawing.Point(15, 246);
            this.gbxClamp.Name = "gbxClamp";
            this.gbxClamp.Size = new System.Drawing.Size(395, 130);
            this.gbxClamp.TabIndex = 51;
            this.gbxClamp.TabStop = false;
            this.gbxClamp.Text = "Clamping";
            // 
            // gbxClampParam
            // 
            this.gbxClampParam.Controls.Add(this.labHighClamp);
            this.gbxClampParam.Controls.Add(this.txtHighClamp);
            this.gbxClampParam.Controls.Add(this.txtLowClamp);
            this.gbxClampParam.Controls.Add(this.labLowClamp);
            this.gbxClampParam.Location = new System.Drawing.Point(25, 79);
            this.gbxClampParam.Name = "gbxClampParam";
            this.gbxClampParam.Size = new System.Drawing.Size(352, 42);
            this.gbxClampParam.TabIndex = 51;
            this.gbxClampParam.TabStop = false;
            // 
            // labHighClamp
            // 
            this.labHighClamp.AutoSize = true;
            this.labHighClamp.Location = new System.Drawing.Point(7, 18);
            this.labHighClamp.Name = "labHighClamp";
            this.labHighClamp.Size = new System.Drawing.Size(28, 12);
            this.labHighClamp.TabIndex = 1;
            this.labHighClamp.Text = "High";
            // 
            // txtHighClamp
            // 
            this.txtHighClamp.Location = new System.Drawing.Point(39, 12);
            this.txtHighClamp.Name = "txtHighClamp";
            this.txtHighClamp.Size = new System.Drawing.Size(110, 22);
            this.txtHighClamp.TabIndex = 2;
            this.txtHighClamp.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHighClamp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLowClamp
            // 
            this.txtLowClamp.Location = new System.Drawing.Point(231, 13);
            this.txtLowClamp.Name = "txtLowClamp";
            this.txtLowClamp.Size = new System.Drawing.Size(110, 22);
            this.txtLowClamp.TabIndex = 2;
            this.txtLowClamp.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLowClamp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labLowClamp
            // 
            this.labLowClamp.AutoSize = true;
            this.labLowClamp.Location = new System.Drawing.Point(199, 18);
            this.labLowClamp.Name = "labLowClamp";
            this.labLowClamp.Size = new System.Drawing.Size(26, 12);
            this.labLowClamp.TabIndex = 1;
            this.labLowClamp.Text = "Low";
            // 
            // radioClampAsSpecified
            // 
            this.radioClampAsSpecified.AutoSize = true;
            this.radioClampAsSpecified.Location = new System.Drawing.Point(12, 65);
            this.radioClampAsSpecified.Name = "radioClampAsSpecified";
            this.radioClampAsSpecified.Size = new System.Drawing.Size(111, 16);
            this.radioClampAsSpecified.TabIndex = 0;
            this.radioClampAsSpecified.Text = "As Specified Value";
            this.radioClampAsSpecified.UseVisualStyleBackColor = true;
            this.radioClampAsSpecified.CheckedChanged += new System.EventHandler(this.radioClampAsSpecified_CheckedChanged);
            this.radioClampAsSpecified.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioClampOnEU
            // 
            this.radioClampOnEU.AutoSize = true;
            this.radioClampOnEU.Location = new System.Drawing.Point(12, 43);
            this.radioClampOnEU.Name = "radioClampOnEU";
            this.radioClampOnEU.Size = new System.Drawing.Size(152, 16);
            this.radioClampOnEU.TabIndex = 0;
            this.radioClampOnEU.Text = "Clamp on Engineering Unit";
            this.radioClampOnEU.UseVisualStyleBackColor = true;
            this.radioClampOnEU.CheckedChanged += new System.EventHandler(this.radioClampOnEU_CheckedChanged);
            this.radioClampOnEU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioClampNone
            // 
            this.radioClampNone.AutoSize = true;
            this.radioClampNone.Location = new System.Drawing.Point(12, 21);
            this.radioClampNone.Name = "radioClampNone";
            this.radioClampNone.Size = new System.Drawing.Size(48, 16);
            this.radioClampNone.TabIndex = 0;
            this.radioClampNone.Text = "None";
            this.radioClampNone.UseVisualStyleBackColor = true;
            this.radioClampNone.CheckedChanged += new System.EventHandler(this.radioClampNone_CheckedChanged);
            this.radioClampNone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // gbxConversionParam
            // 
            this.gbxConversionParam.Controls.Add(this.gbxIR);
            this.gbxConversionParam.Controls.Add(this.gbxEU);
            this.gbxConversionParam.Location = new System.Drawing.Point(15, 119);
            this.gbxConversionParam.Name = "gbxConversionParam";
            this.gbxConversionParam.Size = new System.Drawing.Size(395, 121);
            this.gbxConversionParam.TabIndex = 51;
            this.gbxConversionParam.TabStop = false;
            this.gbxConversionParam.Text = "Parameters";
            // 
            // gbxIR
            // 
            this.gbxIR.Controls.Add(this.labHighIR);
            this.gbxIR.Controls.Add(this.txtHighIR);
            this.gbxIR.Controls.Add(this.txtLowIR);
            this.gbxIR.Controls.Add(this.labLowIR);
            this.gbxIR.Location = new System.Drawing.Point(207, 18);
            this.gbxIR.Name = "gbxIR";
            this.gbxIR.Size = new System.Drawing.Size(170, 92);
            this.gbxIR.TabIndex = 3;
            this.gbxIR.TabStop = false;
            this.gbxIR.Text = "Instrument Range (IR)";
            // 
            // labHighIR
            // 
            this.labHighIR.AutoSize = true;
            this.labHighIR.Location = new System.Drawing.Point(17, 27);
            this.labHighIR.Name = "labHighIR";
            this.labHighIR.Size = new System.Drawing.Size(28, 12);
            this.labHighIR.TabIndex = 1;
            this.labHighIR.Text = "High";
            // 
            // txtHighIR
            // 
            this.txtHighIR.Location = new System.Drawing.Point(49, 24);
            this.txtHighIR.Name = "txtHighIR";
            this.txtHighIR.Size = new System.Drawing.Size(110, 22);
            this.txtHighIR.TabIndex = 2;
            this.txtHighIR.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHighIR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLowIR
            // 
            this.txtLowIR.Location = new System.Drawing.Point(49, 57);
            this.txtLowIR.Name = "txtLowIR";
            this.txtLowIR.Size = new System.Drawing.Size(110, 22);
            this.txtLowIR.TabIndex = 2;
            this.txtLowIR.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLowIR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labLowIR
            // 
            this.labLowIR.AutoSize = true;
            this.labLowIR.Location = new System.Drawing.Point(17, 60);
            this.labLowIR.Name = "labLowIR";
            this.labLowIR.Size = new System.Drawing.Size(26, 12);
            this.labLowIR.TabIndex = 1;
            this.labLowIR.Text = "Low";
            // 
            // gbxEU
            // 
            this.gbxEU.Controls.Add(this.txtHighEU);
            this.gbxEU.Controls.Add(this.txtLowEU);
            this.gbxEU.Controls.Add(this.labHighEU);
            this.gbxEU.Controls.Add(this.labLowEU);
            this.gbxEU.Location = new System.Drawing.Point(12, 18);
            this.gbxEU.Name = "gbxEU";
            this.gbxEU.Size = new System.Drawing.Size(174, 92);
            this.gbxEU.TabIndex = 2;
            this.gbxEU.TabStop = false;
            this.gbxEU.Text = "Engineering Unit (EU)";
            // 
            // txtHighEU
            // 
            this.txtHighEU.Location = new System.Drawing.Point(51, 24);
            this.txtHighEU.Name = "txtHighEU";
            this.txtHighEU.Size = new System.Drawing.Size(110, 22);
            this.txtHighEU.TabIndex = 2;
            this.txtHighEU.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHighEU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLowEU
            // 
            this.txtLowEU.Location = new System.Drawing.Point(51, 57);
            this.txtLowEU.Name = "txtLowEU";
            this.txtLowEU.Size = new System.Drawing.Size(110, 22);
            this.txtLowEU.TabIndex = 2;
            this.txtLowEU.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLowEU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labHighEU
            // 
            this.labHighEU.AutoSize = true;
            this.labHighEU.Location = new System.Drawing.Point(17, 27);
            this.labHighEU.Name = "labHighEU";
            this.labHighEU.Size = new System.Drawing.Size(28, 12);
            this.labHighEU.TabIndex = 1;
            this.labHighEU.Text = "High";
            // 
            // labLowEU
            // 
            this.labLowEU.AutoSize = true;
            this.labLowEU.Location = new System.Drawing.Point(19, 60);
            this.labLowEU.Name = "labLowEU";
            this.labLowEU.Size = new System.Drawing.Size(26, 12);
            this.labLowEU.TabIndex = 1;
            this.labLowEU.Text = "Low";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // FormConversions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(566, 412);
            this.Controls.Add(this.gbxConversionParam);
            this.Controls.Add(this.gbxClamp);
            this.Controls.Add(this.gbxType);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormConversions";
            this.ShowIcon = false;
            this.Text = "FormConversions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConversions_FormClosed);
            this.Load += new System.EventHandler(this.FormConversions_Load);
            this.gbxType.ResumeLayout(false);
            this.gbxType.PerformLayout();
            this.gbxClamp.ResumeLayout(false);
            this.gbxClamp.PerformLayout();
            this.gbxClampParam.ResumeLayout(false);
            this.gbxClampParam.PerformLayout();
            this.gbxConversionParam.ResumeLayout(false);
            this.gbxIR.ResumeLayout(false);
            this.gbxIR.PerformLayout();
            this.gbxEU.ResumeLayout(false);
            this.gbxEU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
