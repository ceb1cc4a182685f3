/*
 * Edits one root template folder row of either the first or the second template kind in a shared
 * typed DataSet, and keeps the matching tree node in step. A constructor takes the caller's data
 * component, tree view and status label, and reads the selected node's image index to pick the
 * table; the overload without an ID marks the form as new. On load the form fills in default
 * values or reads the stored row into the text boxes. Edits enable Apply and Restore, and Apply,
 * Enter or a confirmed close saves through the data component. An unsaved placeholder node is
 * removed on close or Restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ralmerio.CompOPC;

namespace IxviRa
{
	public class FormTemplateFoldersRoot : Form
	{
		/// <summary>
		/// Holds designer components for disposal; InitializeComponent never assigns it, so Dispose
		/// finds it null.
		/// </summary>
		private IContainer components;

        private Button btnReset;

        private Button btnApply;

        private TextBox txtName;

        private TextBox txtDescription;

        private PictureBox pictureBox2;

        private PictureBox pictureBox1;

        /// <summary>
        /// The caller's tree view, passed in rather than created here; the selected node decides
        /// the table, and its Parent supplies the path shown in error messages.
        /// </summary>
        private TreeView treeView;

        /// <summary>
        /// The caller's status strip label, used only to report a failed reload.
        /// </summary>
        private ToolStripStatusLabel StatusLabelInfo;

        /// <summary>
        /// Shared data component whose dataSet tables are read and edited in place and saved
        /// through its UpdateData methods.
        /// </summary>
        private CompMDB m_compMDB;

        /// <summary>
        /// Set while text boxes are filled from code, so the TextChanged events that raises do not
        /// mark the form as edited.
        /// </summary>
        private bool m_bRefreshConfiguration;

        /// <summary>
        /// True selects the Template1FoldersRoot table and pictureBox1; false selects
        /// Template2FoldersRoot and pictureBox2.
        /// </summary>
        private bool m_bIsTemplate1Folders;

        /// <summary>
        /// True while the selected node is a placeholder with no stored row; NewOne clears it after
        /// a successful insert.
        /// </summary>
        private bool m_IsNew;

        /// <summary>
        /// The node selected at construction, kept so NewOne can update it and close or Restore can
        /// remove it even if the selection changes.
        /// </summary>
        private TreeNode m_inTreeNode;

        /// <summary>
        /// Set only through IsModifiedState(true) and cleared by a reload, initial setup or
        /// Restore; ConfirmApply asks to save only when it is true.
        /// </summary>
        private bool m_bIsModified;

		/// <summary>
		/// ID of the edited row, used in the Select filter; the new-record constructor sets -1
		/// until NewOne assigns the real ID.
		/// </summary>
		private int m_ID;

		/// <summary>
		/// Opens the form for an existing row with ID i_ID. The tree view must have a selected
		/// node, since its ImageIndex is read right away; any image other than Template1FoldersRoot
		/// is treated as the second kind.
		/// </summary>
		public FormTemplateFoldersRoot(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
		{
			// Must run first, because it creates the picture boxes whose visibility is set below.
			InitializeComponent();
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = i_ID;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = false;
			m_bIsModified = false;
			if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
			{
				m_bIsTemplate1Folders = true;
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
			}
			else
			{
				m_bIsTemplate1Folders = false;
				pictureBox1.Visible = false;
				pictureBox2.Visible = true;
			}
		}

		/// <summary>
		/// Opens the form for a new, unsaved root folder; the selected node is the placeholder, and
		/// a NewTemplate1Root image selects the first kind.
		/// </summary>
		public FormTemplateFoldersRoot(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo)
		{
			InitializeComponent();
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = -1;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = true;
			m_bIsModified = false;
			if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.NewTemplate1Root)
			{
				m_bIsTemplate1Folders = true;
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
			}
			else
			{
				m_bIsTemplate1Folders = false;
				pictureBox1.Visible = false;
				pictureBox2.Visible = true;
			}
		}

		/// <summary>
		/// Load handler wired in InitializeComponent; it runs after the constructor has set m_IsNew
		/// and the table kind, and shows any exception in a message box instead of letting it
		/// escape.
		/// </summary>
		private void FormTemplateFoldersRoot_Load(object sender, EventArgs e)
		{
			try
			{
				if (m_IsNew)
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
				string message = ex.Message;
				string caption = "Exception";
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Reloads the text boxes from the stored row. The flag blocks the TextChanged events
        /// caused by setting the text, and the closing IsModifiedState(false) disables both buttons
        /// once the flag is cleared.
        /// </summary>
        private void RefreshConfiguration()
        {
            m_bIsModified = false;
            m_bRefreshConfiguration = true;
            DataRow[] foundRows;
            if (m_bIsTemplate1Folders)
            {
                // DataTable.Select filter on the ID column; for m_ID 7 the expression is ID = '7'.
                // Exactly one match is expected.
                foundRows = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + m_ID.ToString() + "'");
            }
            else
            {
                foundRows = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + m_ID.ToString() + "'");
            }
            if (foundRows.Length == 1)
            {
                if (m_bIsTemplate1Folders)
                {
                    DataSetOPC.Template1FoldersRootRow template1FoldersRootRow = (DataSetOPC.Template1FoldersRootRow)foundRows[0];
                    txtName.Text = template1FoldersRootRow.Name;
                    // A null Description is shown as an empty box; ApplyDataSet and NewOne store
                    // an empty box back as null, so the value round-trips.
                    if (!template1FoldersRootRow.IsDescriptionNull())
                    {
                        txtDescription.Text = template1FoldersRootRow.Description;
                    }
                    else
                    {
                        txtDescription.Text = "";
                    }
                }
                else
                {
                    DataSetOPC.Template2FoldersRootRow template2FoldersRootRow = (DataSetOPC.Template2FoldersRootRow)foundRows[0];
                    txtName.Text = template2FoldersRootRow.Name;
                    if (!template2FoldersRootRow.IsDescriptionNull())
                    {
                        txtDescription.Text = template2FoldersRootRow.Description;
                    }
                    else
                    {
                        txtDescription.Text = "";
                    }
                }
            }
            else
            {
                // Zero or several matching rows leave the text boxes unchanged and only report on
                // the status label.
                StatusLabelInfo.Text = "Failed to refresh configuration! .";
            }
            m_bRefreshConfiguration = false;
            IsModifiedState(false);
        }

		/// <summary>
		/// Points the open form at another existing row: sets the ID, re-reads the kind from the
		/// currently selected node and reloads. Only the Template1FoldersRoot image selects the
		/// first table here, so it suits existing rows, not placeholders.
		/// </summary>
		public void SetCurrencyManagerPos(int i_ID)
		{
			m_ID = i_ID;
			if (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
			{
				m_bIsTemplate1Folders = true;
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
			}
			else
			{
				m_bIsTemplate1Folders = false;
				pictureBox1.Visible = false;
				pictureBox2.Visible = true;
			}
			RefreshConfiguration();
		}

		/// <summary>
		/// Enables or disables Apply and Restore together and records that an edit happened; calls
		/// made while a reload is filling the boxes are ignored.
		/// </summary>
		private void IsModifiedState(bool i_bModified)
		{
			if (!m_bRefreshConfiguration)
			{
				btnApply.Enabled = i_bModified;
				btnReset.Enabled = i_bModified;
				if (i_bModified)
				{
					m_bIsModified = true;
				}
			}
		}

        /// <summary>
        /// Saves edits to an existing row and returns true on success. It requires a non-empty name
        /// and rejects a name already used by another row with the same ParentID. It then writes
        /// Name and Description, saves the table and updates the change-log sequence, disabling the
        /// buttons and renaming the selected node. Every failure shows a message box and returns
        /// false.
        /// </summary>
        private bool ApplyDataSet()
        {
            try
            {
                if (!CheckInputName())
                {
                    return false;
                }
                DataRow[] foundRows;
                if (m_bIsTemplate1Folders)
                {
                    foundRows = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + m_ID.ToString() + "'");
                }
                else
                {
                    foundRows = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + m_ID.ToString() + "'");
                }
                if (foundRows.Length == 1)
                {
                    if (m_bIsTemplate1Folders)
                    {
                        DataSetOPC.Template1FoldersRootRow template1FoldersRootRow = (DataSetOPC.Template1FoldersRootRow)foundRows[0];
                        for (int i = 0; i < m_compMDB.dataSet.Template1FoldersRoot.Rows.Count; i++)
                        {
                            // Skips the edited row itself; only rows sharing its ParentID count as
                            // name clashes. String equality is case-sensitive, so Data and data do
                            // not clash.
                            if (m_compMDB.dataSet.Template1FoldersRoot[i].ID != m_ID && m_compMDB.dataSet.Template1FoldersRoot[i].ParentID == template1FoldersRootRow.ParentID)
                            {
                                if (txtName.Text == m_compMDB.dataSet.Template1FoldersRoot[i].Name)
                                {
                                    string message = "Can't update Template Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                                    string caption = "Error";
                                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }
                        // BeginEdit and EndEdit group the two column writes into one row change
                        // before the table is saved.
                        template1FoldersRootRow.BeginEdit();
                        template1FoldersRootRow.Name = txtName.Text;
                        if (txtDescription.Text.Length != 0)
                        {
                            template1FoldersRootRow.Description = txtDescription.Text;
                        }
                        else
                        {
                            template1FoldersRootRow.SetDescriptionNull();
                        }
                        template1FoldersRootRow.EndEdit();
                        if (m_compMDB.UpdateData_Template1FoldersRoot())
                        {
                            // The change-log sequence is advanced and saved only after the table
                            // save succeeds.
                            m_compMDB.AddSequenceNum("$Template1FoldersRoot");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                            // Reloading clears the edited flag and the button states from stored
                            // values.
                            RefreshConfiguration();
                        }
                        else
                        {
                            string message = "Failed to apply setting.";
                            string caption = "Error";
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        DataSetOPC.Template2FoldersRootRow template2FoldersRootRow = (DataSetOPC.Template2FoldersRootRow)foundRows[0];
                        for (int j = 0; j < m_compMDB.dataSet.Template2FoldersRoot.Rows.Count; j++)
                        {
                            if (m_compMDB.dataSet.Template2FoldersRoot[j].ID != m_ID && m_compMDB.dataSet.Template2FoldersRoot[j].ParentID == template2FoldersRootRow.ParentID)
                            {
                                if (txtName.Text == m_compMDB.dataSet.Template2FoldersRoot[j].Name)
                                {
                                    string message = "Can't update Template Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                                    string caption = "Error";
                                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }
                        template2FoldersRootRow.BeginEdit();
                        template2FoldersRootRow.Name = txtName.Text;
                        if (txtDescription.Text.Length != 0)
                        {
                            template2FoldersRootRow.Description = txtDescription.Text;
                        }
                        else
                        {
                            template2FoldersRootRow.SetDescriptionNull();
                        }
                        template2FoldersRootRow.EndEdit();
                        if (m_compMDB.UpdateData_Template2FoldersRoot())
                        {
                            m_compMDB.AddSequenceNum("$Template2FoldersRoot");
                            m_compMDB.UpdateData_IDSequences();
                            IsModifiedState(false);
                            treeView.SelectedNode.Text = txtName.Text;
                        }
                        else
                        {
                            string message = "Failed to apply setting.";
                            string caption = "Error";
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
                else
                {
                    string message = "Failed to apply setting. Can not get the information of database!";
                    string caption = "Error";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                string caption = "Error";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

		/// <summary>
		/// Only rejects an empty name; the length limit comes from the text box MaxLength of 50 set
		/// in InitializeComponent.
		/// </summary>
		private bool CheckInputName()
		{
			if (txtName.Text.Length == 0)
			{
				string message = "Can't update Template Folders Root '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\<empty>'. Value in field 'Name' is require.";
				string caption = "Error";
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// For a placeholder, moves selection to its parent and removes the placeholder node;
		/// clearing the edited flag first keeps a later close from asking to save. For an existing
		/// row it reloads the stored values, discarding edits.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			if (m_IsNew)
			{
				m_bIsModified = false;
				treeView.SelectedNode = m_inTreeNode.Parent;
				// A node already detached has no Parent, so Remove is skipped.
				if (m_inTreeNode.Parent != null)
				{
					m_inTreeNode.Remove();
				}
			}
			else
			{
				RefreshConfiguration();
			}
		}

		/// <summary>
		/// Routes Apply to an insert while no row exists and to an update afterwards.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			if (m_IsNew)
			{
				NewOne();
			}
			else
			{
				ApplyDataSet();
			}
		}

		private void txt_TextChanged(object sender, EventArgs e)
		{
			IsModifiedState(true);
		}

		/// <summary>
		/// Every key press, Enter included, marks the form edited first, so the Enabled check below
		/// passes unless a reload is in progress; Enter then saves.
		/// </summary>
		private void ctlKeyPressEnterApply(KeyPressEventArgs e)
		{
			IsModifiedState(true);
			if (e.KeyChar == '\r' && btnApply.Enabled)
			{
				if (m_IsNew)
				{
					NewOne();
				}
				else
				{
					ApplyDataSet();
				}
			}
		}

		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			ctlKeyPressEnterApply(e);
		}

		/// <summary>
		/// Fills default values for a placeholder. Both buttons are enabled so the default name can
		/// be saved at once, while the edited flag stays false so closing without typing asks
		/// nothing.
		/// </summary>
		private void InitialConfiguration()
		{
			m_bRefreshConfiguration = true;
			if (m_bIsTemplate1Folders)
			{
				txtName.Text = "NewSimpleTemplate";
			}
			else
			{
				txtName.Text = "NewParameterizedTemplate";
			}
			txtDescription.Text = "";
			m_bRefreshConfiguration = false;
			btnApply.Enabled = true;
			btnReset.Enabled = true;
			m_bIsModified = false;
		}

		public void Focus_txtName()
		{
			txtName.Focus();
		}

		/// <summary>
		/// Closing a placeholder first offers to save. If NewOne succeeds it clears m_IsNew, so the
		/// second check skips removal; otherwise the placeholder node is removed inside
		/// Begin/EndUpdate.
		/// </summary>
		private void FormTemplateFoldersRoot_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_IsNew)
			{
				ConfirmApply();
			}
			if (m_IsNew)
			{
				treeView.BeginUpdate();
				if (m_inTreeNode.Parent != null)
				{
					m_inTreeNode.Remove();
				}
				treeView.EndUpdate();
			}
		}

		/// <summary>
		/// Asks to save only when an edit was recorded, then uses the same insert or update path as
		/// Apply; a No answer discards the edits.
		/// </summary>
		private void ConfirmApply()
		{
			if (m_bIsModified)
			{
				string message = "The data has been changed.\nDo you want to save the changes?";
				string caption = "Confirm";
				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (m_IsNew)
					{
						NewOne();
					}
					else
					{
						ApplyDataSet();
					}
				}
			}
		}

        /// <summary>
        /// Inserts a new root row for the placeholder and turns the node into a real record. The
        /// name must be non-empty and unused anywhere in the table, whatever the parent. New rows
        /// get ParentID 1, an ID from the IDSequences row named after the table, and a Sequence
        /// from the row whose name starts with a dollar sign.
        /// </summary>
        private bool NewOne()
        {
            try
            {
                if (!CheckInputName())
                {
                    return false;
                }
                if (m_bIsTemplate1Folders)
                {
                    for (int i = 0; i < m_compMDB.dataSet.Template1FoldersRoot.Rows.Count; i++)
                    {
                        if (txtName.Text == m_compMDB.dataSet.Template1FoldersRoot[i].Name)
                        {
                            string message = "Can't insert Simple Template Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                            string caption = "Error";
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    DataSetOPC.IDSequencesDataTable iDSequences = m_compMDB.dataSet.IDSequences;
                    DataSetOPC.Template1FoldersRootDataTable template1FoldersRoot = m_compMDB.dataSet.Template1FoldersRoot;
                    DataSetOPC.Template1FoldersRootRow template1FoldersRootRow = template1FoldersRoot.NewTemplate1FoldersRootRow();
                    template1FoldersRootRow.BeginEdit();
                    template1FoldersRootRow.Name = txtName.Text;
                    if (txtDescription.Text.Length != 0)
                    {
                        template1FoldersRootRow.Description = txtDescription.Text;
                    }
                    else
                    {
                        template1FoldersRootRow.SetDescriptionNull();
                    }
                    // Reads the next ID and advances the counter; if the counter holds 12, the new
                    // row gets ID 12 and the counter becomes 13. The Sequence counter below works
                    // the same way.
                    DataSetOPC.IDSequencesRow iDSequencesRow = iDSequences.FindBySeqName("Template1FoldersRoot");
                    template1FoldersRootRow.ID = iDSequencesRow.ID;
                    iDSequencesRow.ID++;
                    template1FoldersRootRow.ParentID = 1;
                    DataSetOPC.IDSequencesRow changeLogSequencesRow = iDSequences.FindBySeqName("$Template1FoldersRoot");
                    template1FoldersRootRow.Sequence = changeLogSequencesRow.ID;
                    changeLogSequencesRow.ID++;
                    // The counters are saved before the new row is added and the table saved.
                    m_compMDB.UpdateData_IDSequences();
                    template1FoldersRootRow.EndEdit();
                    template1FoldersRoot.AddTemplate1FoldersRootRow(template1FoldersRootRow);
                    // On success the placeholder node takes the saved name, a regular font, the
                    // stored-folder image and the new ID as its Tag. Clearing m_IsNew switches
                    // Apply and Restore to the update path and keeps close from removing the node.
                    if (m_compMDB.UpdateData_Template1FoldersRoot())
                    {
                        IsModifiedState(false);
                        m_ID = template1FoldersRootRow.ID;
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Template1FoldersRoot;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Template1FoldersRoot;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        // A failed save takes the new row back out of the table; the counters keep
                        // their advanced values.
                        template1FoldersRoot.RemoveTemplate1FoldersRootRow(template1FoldersRootRow);
                        string message = "Failed to add new simple template root folder.";
                        string caption = "Error";
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    for (int j = 0; j < m_compMDB.dataSet.Template2FoldersRoot.Rows.Count; j++)
                    {
                        if (txtName.Text == m_compMDB.dataSet.Template2FoldersRoot[j].Name)
                        {
                            string message = "Can't insert Parameterized Template Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Template Folder with the name you specified already exists. Specify a different Template Folder name.";
                            string caption = "Error";
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    DataSetOPC.IDSequencesDataTable iDSequences = m_compMDB.dataSet.IDSequences;
                    DataSetOPC.Template2FoldersRootDataTable template2FoldersRoot = m_compMDB.dataSet.Template2FoldersRoot;
                    DataSetOPC.Template2FoldersRootRow template2FoldersRootRow = template2FoldersRoot.NewTemplate2FoldersRootRow();
                    template2FoldersRootRow.BeginEdit();
                    template2FoldersRootRow.Name = txtName.Text;
                    if (txtDescription.Text.Length != 0)
                    {
                        template2FoldersRootRow.Description = txtDescription.Text;
                    }
                    else
                    {
                        template2FoldersRootRow.SetDescriptionNull();
                    }
                    DataSetOPC.IDSequencesRow iDSequencesRow = iDSequences.FindBySeqName("Template2FoldersRoot");
                    template2FoldersRootRow.ID = iDSequencesRow.ID;
                    iDSequencesRow.ID++;
                    template2FoldersRootRow.ParentID = 1;
                    DataSetOPC.IDSequencesRow changeLogSequencesRow = iDSequences.FindBySeqName("$Template2FoldersRoot");
                    template2FoldersRootRow.Sequence = changeLogSequencesRow.ID;
                    changeLogSequencesRow.ID++;
                    m_compMDB.UpdateData_IDSequences();
                    template2FoldersRootRow.EndEdit();
                    template2FoldersRoot.AddTemplate2FoldersRootRow(template2FoldersRootRow);
                    if (m_compMDB.UpdateData_Template2FoldersRoot())
                    {
                        IsModifiedState(false);
                        m_ID = template2FoldersRootRow.ID;
                        m_inTreeNode.Text = txtName.Text;
                        m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                        m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Template2FoldersRoot;
                        m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Template2FoldersRoot;
                        m_inTreeNode.Tag = m_ID;
                        m_IsNew = false;
                        RefreshConfiguration();
                    }
                    else
                    {
                        template2FoldersRoot.RemoveTemplate2FoldersRootRow(template2FoldersRootRow);
                        string message = "Failed to add new simple template root folder.";
                        string caption = "Error";
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                string caption = "Exception";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base Form release its handle
        /// and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Both text boxes share the TextChanged and KeyPress handlers, and the
        /// Load and FormClosed handlers wired at the end depend on fields set by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label labName;
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxviRa.FormTemplateFoldersRoot));
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            labName = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labName
            // 
            labName.AutoSize = true;
            labName.Location = new System.Drawing.Point(56, 21);
            labName.Name = "labName";
            labName.Size = new System.Drawing.Size(35, 12);
            labName.TabIndex = 39;
            labName.Text = "Name:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(30, 60);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(61, 12);
            label1.TabIndex = 45;
            label1.Text = "Description:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 42;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 43;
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
            this.txtName.TabIndex = 40;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 57);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(300, 22);
            this.txtDescription.TabIndex = 44;
            this.txtDescription.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(15, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 41;
            this.pictureBox1.TabStop = false;
            // 
            // FormTemplateFoldersRoot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(label1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTemplateFoldersRoot";
            this.ShowIcon = false;
            this.Text = "FormTemplateFoldersRoot";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTemplateFoldersRoot_FormClosed);
            this.Load += new System.EventHandler(this.FormTemplateFoldersRoot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
