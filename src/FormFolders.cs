/*
 * Edits one folder row in the shared dataset behind a tree node, or creates a new one, and offers
 * a static importer that builds folders from a path string. The constructor that takes an ID edits
 * that existing row; the one without an ID treats the selected tree node as a placeholder for a
 * new folder. Load fills the template combos first, then either loads the stored row or fills
 * defaults. Control events mark the form as modified. Apply or Enter runs CheckInputName, then
 * ApplyDataSet updates the row or NewOne inserts it. Closing a new-folder form offers to save and
 * then removes the placeholder node if the folder is still new.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ralmerio.CompOPC;
using IxviRa.Properties;


namespace IxviRa
{
	public class FormFolders : Form
	{
		/// <summary>
		/// ID of the folder row being edited; -1 for a new folder until NewOne stores the inserted
		/// row's ID here.
		/// </summary>
		private int m_ID;
		private TreeView treeView;
		private ToolStripStatusLabel StatusLabelInfo;
		private CompMDB m_compMDB;

		/// <summary>
		/// Set while code fills the controls, so that IsModifiedState ignores the change events
		/// those assignments raise.
		/// </summary>
		private bool m_bRefreshConfiguration;

		/// <summary>
		/// True from the ID-less constructor until NewOne saves successfully; it chooses NewOne
		/// over ApplyDataSet and drives removal of the placeholder node on reset and close.
		/// </summary>
		private bool m_IsNew;
		/// <summary>
		/// The node that was selected when the form was built; for a new folder this is the
		/// placeholder that NewOne turns into a real folder node.
		/// </summary>
		private TreeNode m_inTreeNode;

		/// <summary>
		/// Latches true on any user change and is only cleared by the refresh, default-fill and
		/// reset paths; ConfirmApply reads it to decide whether to prompt.
		/// </summary>
		private bool m_bIsModified;

		/// <summary>
		/// Raised only after NewOne has saved a new folder.
		/// </summary>
		public event UpdateRibbonEventHandler UpdateRibbon;

		#region Designer
		private System.ComponentModel.IContainer components;

		private GroupBox templateGroupBox;
		private TextBox txtStarAddrBase;
		private ComboBox cbxParameterized;
		private ComboBox cbxSimple;
		private RadioButton radioParameterized;
		private RadioButton radioSimple;
		private Button btnReset;
		private Button btnApply;
		private PictureBox pictureBox1;
		private CheckBox chbxUseTemplate;
		private TextBox txtName;
		private CheckBox chbxSimulate;

		/// <summary>
		/// Edit mode: keeps the caller's dataset wrapper, tree and status label and loads row i_ID
		/// when the form loads.
		/// </summary>
		public FormFolders(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
		{
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = i_ID;
			// Captured once here; later code reads treeView.SelectedNode again, so the two can
			// differ if the selection moves.
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = false;
			m_bIsModified = false;
			
			
			this.InitialControl();
		}
		/// <summary>
		/// New-folder mode: the currently selected node is taken as the placeholder and m_ID stays
		/// -1 until a save succeeds.
		/// </summary>
		public FormFolders(ref CompMDB i_compMDB, ref TreeView i_treeView, ref ToolStripStatusLabel i_StatusLabelInfo)
		{
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = -1;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = true;
			m_bIsModified = false;
			
			this.InitialControl();
		}

		/// <summary>
		/// Each combo gets a placeholder entry at index 0, so the template in table row r sits at
		/// combo index r + 1. The save paths subtract 1, and CheckInputName rejects index 0. The
		/// template checkbox and group are hidden, so the user cannot change template settings
		/// here, but RefreshConfiguration still sets these controls from a stored row and saving
		/// writes back what they hold.
		/// </summary>
		private void InitialControl()
		{
			cbxSimple.Items.Add("<Not Assigned>");
			cbxParameterized.Items.Add("<Not Assigned>");

			cbxSimple.SelectedIndex = 0;
			cbxParameterized.SelectedIndex = 0;

			cbxSimple.Enabled = true;
			cbxParameterized.Enabled = false;
			txtStarAddrBase.Enabled = false;

			chbxUseTemplate.Checked = false;
			templateGroupBox.Enabled = chbxUseTemplate.Checked;
			radioSimple.Checked = true;
			chbxUseTemplate.Visible = false;
			templateGroupBox.Visible = false;
		}

		#endregion

		/// <summary>
		/// The combos must be filled before RefreshConfiguration runs, because it selects index i +
		/// 1, which has to exist already. Any exception raised during loading is shown in a message
		/// box instead of escaping Load.
		/// </summary>
		private void FormFolders_Load(object sender, EventArgs e)
		{
			this.SetupIcons();
			try
			{
				RefreshComboBox();
				if (m_IsNew)
				{
					this.InitialConfiguration();
				}
				else
				{
					this.RefreshConfiguration();
				}
			}
			catch (Exception ex)
			{
				string strMessage = ex.Message;
				string strCaption = "Exception";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Appends names in table row order after the placeholder, which keeps the "row index + 1"
		/// mapping. It is only called from Load; a second call would append duplicate names.
		/// </summary>
		private void RefreshComboBox()
		{
			int i;

			DataSetOPC.Template1FoldersRootDataTable simpleTemplates = m_compMDB.dataSet.Template1FoldersRoot;
			for (i = 0; i < simpleTemplates.Rows.Count; i++)
			{
				cbxSimple.Items.Add(simpleTemplates[i].Name);
			}

			DataSetOPC.Template2FoldersRootDataTable paramTemplates = m_compMDB.dataSet.Template2FoldersRoot;
			for (i = 0; i < paramTemplates.Rows.Count; i++)
			{
				cbxParameterized.Items.Add(paramTemplates[i].Name);
			}
		}

		/// <summary>
		/// Requires exactly one row with the ID. The refresh flag hides the change events raised
		/// while the controls are filled. The call to IsModifiedState(false) at the end comes after
		/// the flag is cleared, so it really disables Apply and Reset.
		/// </summary>
		private void RefreshConfiguration()
		{
			m_bIsModified = false;
			m_bRefreshConfiguration = true;

			DataRow[] dr = m_compMDB.dataSet.Folders.Select("ID = '" + m_ID.ToString() + "'");
			if (dr.Length == 1)
			{
				DataSetOPC.FoldersRow drow = (DataSetOPC.FoldersRow)dr[0];

				chbxSimulate.Checked = drow.Simulate;
				txtName.Text = drow.Name;
				txtStarAddrBase.Text = drow.StartingAddressBase.ToString();

				int i;

				if (drow.UseTemplateSimple)
				{
					chbxUseTemplate.Checked = true;
					radioSimple.Checked = true;
					radioParameterized.Checked = false;

					DataSetOPC.Template1FoldersRootDataTable simpleTemplates = m_compMDB.dataSet.Template1FoldersRoot;
					for (i = 0; i < simpleTemplates.Rows.Count; i++)
					{
						// Each non-matching row resets the index to 0, and a match sets i + 1 and
						// stops the loop. If the stored ID matches row 2, the index becomes 3; if
						// no row matches, it ends at 0. With an empty table the index is left
						// untouched.
						if (drow.TemplateIDSimple == simpleTemplates[i].ID)
						{
							cbxSimple.SelectedIndex = i + 1;
							break;
						}
						else
						{
							cbxSimple.SelectedIndex = 0;
						}

					}
				}
				else if (drow.UseTemplateParam)
				{
					chbxUseTemplate.Checked = true;
					radioSimple.Checked = false;
					radioParameterized.Checked = true;

					DataSetOPC.Template2FoldersRootDataTable paramTemplates = m_compMDB.dataSet.Template2FoldersRoot;
					for (i = 0; i < paramTemplates.Rows.Count; i++)
					{
						if (drow.TemplateIDParam == paramTemplates[i].ID)
						{
							cbxParameterized.SelectedIndex = i + 1;
							break;
						}
						else
						{
							cbxParameterized.SelectedIndex = 0;
						}
					}
				}
				else
				{
					chbxUseTemplate.Checked = false;
					templateGroupBox.Enabled = chbxUseTemplate.Checked;
					radioSimple.Checked = true;
					cbxSimple.SelectedIndex = 0;
					cbxParameterized.SelectedIndex = 0;
				}
			}
			else
			{
				// Reached when zero rows, or more than one, carry this ID; the controls keep their
				// previous contents.
				StatusLabelInfo.Text = "Failed to refresh configuration! .";
			}

			m_bRefreshConfiguration = false;
			IsModifiedState(false);
		}

		/// <summary>
		/// Lets the owner point the form at another folder ID without rebuilding it; m_IsNew is not
		/// changed.
		/// </summary>
		public void SetCurrencyManagerPos(int i_ID)
		{
			m_ID = i_ID;
			this.RefreshConfiguration();
		}

		/// <summary>
		/// Enables or disables both buttons together. m_bIsModified is only ever set to true here;
		/// false arguments do not clear it.
		/// </summary>
		private void IsModifiedState(bool i_bModified)
		{
			if (!m_bRefreshConfiguration)
			{
				btnApply.Enabled = i_bModified;
				btnReset.Enabled = i_bModified;
				if (i_bModified) m_bIsModified = true;
			}
		}

		/// <summary>
		/// Returns false after showing a message on any validation, lookup, duplicate-name or save
		/// failure, or on an exception. The exception case includes a non-numeric start address
		/// reaching Convert.ToInt32.
		/// </summary>
		private bool ApplyDataSet()
		{
			try
			{
				if (!CheckInputName()) return false;

				DataRow[] dr = m_compMDB.dataSet.Folders.Select("ID = '" + m_ID.ToString() + "'");
				if (dr.Length == 1)
				{
					DataSetOPC.FoldersRow drow = (DataSetOPC.FoldersRow)dr[0];

					// Two rows count as siblings when both have a RecursiveParentID and the values
					// are equal, or when both lack one and share a ParentID. A null on one side
					// only never counts. For example, RecursiveParentID 7 against 7 makes
					// siblings, and null/ParentID 3 against null/ParentID 3 also makes siblings.
					// The edited row is skipped by its ID, and names are compared case-sensitively
					// with ==.
					for (int i = 0; i < m_compMDB.dataSet.Folders.Rows.Count; i++)
					{
						bool bSiblingLevel = false;
						if (!m_compMDB.dataSet.Folders[i].IsRecursiveParentIDNull() && !drow.IsRecursiveParentIDNull())
						{
							if (m_compMDB.dataSet.Folders[i].RecursiveParentID == drow.RecursiveParentID) bSiblingLevel = true;
						}
						else if (m_compMDB.dataSet.Folders[i].IsRecursiveParentIDNull() && drow.IsRecursiveParentIDNull())
						{
							if (m_compMDB.dataSet.Folders[i].ParentID == drow.ParentID) bSiblingLevel = true;
						}
						else
						{
							bSiblingLevel = false;
						}

						if (m_compMDB.dataSet.Folders[i].ID != m_ID)
						{
							if (bSiblingLevel)
							{
								if (txtName.Text == m_compMDB.dataSet.Folders[i].Name)
								{
									string strMessage = "Can't update Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Folder with the name you specified already exists. Specify a different Folder name.";
									string strCaption = "Error";
									MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
									return false;
								}
							}
						}
					}


					drow.BeginEdit();
					drow.Name = txtName.Text;
					drow.Simulate = chbxSimulate.Checked;
					// The text has already passed CheckInputName, so here it is a number from 0 to
					// 65535.
					drow.StartingAddressBase = Convert.ToInt32(txtStarAddrBase.Text);
					if (chbxUseTemplate.Checked)
					{
						if (radioSimple.Checked)
						{
							drow.UseTemplateSimple = true;
							drow.UseTemplateParam = false;
							// Only one template kind stays set: the chosen ID is copied from the
							// table row at combo index minus one, and the other ID is set to null.
							drow.TemplateIDSimple = m_compMDB.dataSet.Template1FoldersRoot[cbxSimple.SelectedIndex - 1].ID;
							drow.SetTemplateIDParamNull();
						}
						else
						{
							drow.UseTemplateSimple = false;
							drow.UseTemplateParam = true;
							drow.TemplateIDParam = m_compMDB.dataSet.Template2FoldersRoot[cbxParameterized.SelectedIndex - 1].ID;
							drow.SetTemplateIDSimpleNull();
						}
					}
					else
					{
						drow.UseTemplateSimple = false;
						drow.UseTemplateParam = false;
						drow.SetTemplateIDSimpleNull();
						drow.SetTemplateIDParamNull();
					}
					drow.EndEdit();

					// The folder save must succeed before the sequence bookkeeping runs. The
					// controls are then reloaded from the saved row, which clears the modified
					// state.
					if (m_compMDB.UpdateData_Folders())
					{
						m_compMDB.AddSequenceNum("$Folders");
						m_compMDB.UpdateData_IDSequences();
						this.IsModifiedState(false);
						treeView.SelectedNode.Text = txtName.Text; //Force treeView.node's text assigned.
						this.RefreshConfiguration();
					}
					else
					{
						string strMessage = "Failed to apply setting.";
						string strCaption = "Error";
						MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else
				{
					string strMessage = "Failed to apply setting. Can not get the information of database!";
					string strCaption = "Error";
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				string strMessage = ex.Message;
				string strCaption = "Error";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Checks run in this order: name present, start address present, first character a letter,
		/// every character a letter, digit, underscore or space, start address from 0 to 65535, and
		/// a template chosen when templates are on. The first failure shows a message and returns
		/// false.
		/// </summary>
		private bool CheckInputName()
		{
			if (txtName.Text.Length == 0)
			{
				string strMessage = "Can't update Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + "<empty>'. Value in field 'Name' is require.";
				string strCaption = "Error";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (txtStarAddrBase.Text.Length == 0)
			{
				string strMessage = "Please enter an integer.";
				string strCaption = "Error";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Encoding.ASCII turns any non-ASCII character into '?', so such names fail both
			// character tests. For example, "1abc" fails the first-letter test, while "Tank_2 A"
			// passes.
			byte[] ascii = System.Text.Encoding.ASCII.GetBytes(txtName.Text);
			if ((ascii[0] < 0x41 || ascii[0] > 0x5A) && (ascii[0] < 0x61 || ascii[0] > 0x7A))
			{
				string strMessage = "Can't update Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Folder name contain invalid character(s).";
				string strCaption = "Error";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			for (int i = 0; i < txtName.Text.Length; i++)
			{
				ascii = System.Text.Encoding.ASCII.GetBytes(txtName.Text.Substring(i, 1));
				if ((ascii[0] < 0x41 || ascii[0] > 0x5A) && (ascii[0] < 0x61 || ascii[0] > 0x7A) && (ascii[0] < 0x30 || ascii[0] > 0x39) && ascii[0] != 0x5F && ascii[0] != 0x20)
				{
					string strMessage = "Can't update Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Folder name contain invalid character(s).";
					string strCaption = "Error";
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			// Non-numeric text such as "12a" throws here; the exception is caught by the try/catch
			// in ApplyDataSet or NewOne. With MaxLength 5, "70000" or "-1" can still be typed, and
			// those are caught by the range test.
			int iValue = Convert.ToInt32(txtStarAddrBase.Text);
			if (iValue < 0 || iValue > 65535)
			{
				string strMessage = "Please enter an integer between 0 and 65535.";
				string strCaption = "Error";
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (chbxUseTemplate.Checked)
			{
				if (radioSimple.Checked)
				{
					if (cbxSimple.SelectedIndex == 0)
					{
						string strMessage = "No template is selected. Please choose a template and try again.";
						string strCaption = "Error";
						MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else
				{
					if (cbxParameterized.SelectedIndex == 0)
					{
						string strMessage = "No template is selected. Please choose a template and try again.";
						string strCaption = "Error";
						MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Every key press marks the form modified first, so Apply is already enabled when the
		/// Enter test (char 13) runs, unless a refresh is in progress.
		/// </summary>
		private void ctlKeyPressEnterApply(KeyPressEventArgs e)
		{
			this.IsModifiedState(true);
			if (e.KeyChar == (char)13)
			{
				if (btnApply.Enabled)
				{
					if (m_IsNew)
					{
						NewOne();
					}
					else
					{
						this.ApplyDataSet();
					}
				}
			}
		}

		/// <summary>
		/// The text, checkbox, radio and combo key handlers all feed the same Enter-to-apply path.
		/// </summary>
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctlKeyPressEnterApply(e);
		}
		private void chbx_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctlKeyPressEnterApply(e);
		}
		private void radio_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctlKeyPressEnterApply(e);
		}
		private void cbx_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctlKeyPressEnterApply(e);
		}

		/// <summary>
		/// The template group is usable only while the checkbox is on.
		/// </summary>
		private void chbxUseTemplate_CheckedChanged(object sender, EventArgs e)
		{
			templateGroupBox.Enabled = chbxUseTemplate.Checked;
			this.IsModifiedState(true);
		}
		private void chbxSimulate_CheckedChanged(object sender, EventArgs e)
		{
			this.IsModifiedState(true);
		}
		private void txt_TextChanged(object sender, EventArgs e)
		{
			this.IsModifiedState(true);
		}
		private void cbx_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.IsModifiedState(true);
		}

		/// <summary>
		/// For a new folder, selection moves to the parent and the placeholder node is removed
		/// unless it is a root node. Because m_bIsModified is cleared, closing afterwards does not
		/// prompt. For an existing folder, edits are discarded by reloading from the dataset.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			//Reset
			if (m_IsNew)
			{
				m_bIsModified = false;
				treeView.SelectedNode = m_inTreeNode.Parent;
				if (m_inTreeNode.Parent != null) m_inTreeNode.Remove();
			}
			else
			{
				this.RefreshConfiguration();
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			//Apply
			if (m_IsNew)
			{
				NewOne();
			}
			else
			{
				this.ApplyDataSet();
			}
		}

		/// <summary>
		/// radioParameterized has no CheckedChanged handler, so switching between the two radios is
		/// observed only here. The start-address box is enabled only for the parameterized choice.
		/// </summary>
		private void radioSimple_CheckedChanged(object sender, EventArgs e)
		{
			if (radioSimple.Checked)
			{
				cbxSimple.Enabled = true;
				cbxParameterized.Enabled = false;
				txtStarAddrBase.Enabled = false;
			}
			else
			{
				cbxSimple.Enabled = false;
				cbxParameterized.Enabled = true;
				txtStarAddrBase.Enabled = true;
			}
			this.IsModifiedState(true);
		}

		/// <summary>
		/// Fills the defaults under the refresh flag, so the assignments do not count as edits. The
		/// name comes from UIclass.UniqueName with the parent node. Both buttons are enabled so the
		/// new folder can be applied at once, while m_bIsModified stays false so closing without
		/// edits does not prompt.
		/// </summary>
		private void InitialConfiguration()
		{
			m_bRefreshConfiguration = true;
			if (m_inTreeNode.Parent != null)
			{
				txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewFolder");
			}
			else
			{
				txtName.Text = "NewFolder";
			}
			chbxSimulate.Checked = false;
			chbxUseTemplate.Checked = false;
			radioSimple.Checked = true;
			cbxSimple.SelectedIndex = 0;
			cbxParameterized.SelectedIndex = 0;
			txtStarAddrBase.Text = "0";
			m_bRefreshConfiguration = false;
			btnApply.Enabled = true;
			btnReset.Enabled = true;
			m_bIsModified = false;

		}

		/// <summary>
		/// Public so the owner can move focus to the name box after showing the form.
		/// </summary>
		public void Focus_txtName()
		{
			txtName.Focus();
		}

		/// <summary>
		/// The two checks are separate on purpose: a successful NewOne inside ConfirmApply sets
		/// m_IsNew to false, which skips removal. Otherwise the unsaved placeholder node is removed
		/// unless it is a root node.
		/// </summary>
		private void FormFolders_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_IsNew)
			{
				ConfirmApply();
			}

			if (m_IsNew)
			{
				treeView.BeginUpdate();
				if (m_inTreeNode.Parent != null)
					m_inTreeNode.Remove();
				treeView.EndUpdate();
			}
		}

		/// <summary>
		/// Prompts only when something was changed; on Yes it saves through the same path as Apply.
		/// Any failure is reported by that path and the close goes ahead.
		/// </summary>
		private void ConfirmApply()
		{
			if (m_bIsModified)
			{
				string strMessage = "The data has been changed.\nDo you want to save the changes?";
				string strCaption = "Confirm";
				if (MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (m_IsNew)
					{
						NewOne();
					}
					else
					{
						this.ApplyDataSet();
					}
				}
			}
		}

        /// <summary>
        /// Validates the input and rejects a name already used by a node under the selected node's
        /// parent. It then builds the row and takes ID from the "Folders" counter and Sequence from
        /// the "$Folders" counter, saving the counters before the row is added. If the save
        /// succeeds, the placeholder becomes a regular folder node tagged with the new ID. If it
        /// fails, the row is removed from the table.
        /// </summary>
        bool NewOne()
        {
            try
            {
                if (!CheckInputName()) return false;

                for (int i = 0; i < treeView.SelectedNode.Parent.Nodes.Count; i++)
                {
                    // Nodes showing the Closed_Folder_Add image are left out of the duplicate-name
                    // comparison.
                    if (treeView.SelectedNode.Parent.Nodes[i].ImageIndex != (int)UIclass.ImageIndexList.Closed_Folder_Add)
                    {
                        if (txtName.Text == treeView.SelectedNode.Parent.Nodes[i].Text)
                        {
                            string strMessage = "Can't insert Folder '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. Folder with the name you specified already exists. Specify a different Folder name.";
                            string strCaption = "Error";
                            MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                DataSetOPC.IDSequencesDataTable seqTable = m_compMDB.dataSet.IDSequences;
                DataSetOPC.FoldersDataTable foldersTable = m_compMDB.dataSet.Folders;
                DataSetOPC.FoldersRow newRow = foldersTable.NewFoldersRow();
                newRow.BeginEdit();
                newRow.Name = txtName.Text;
                newRow.Simulate = chbxSimulate.Checked;
                newRow.StartingAddressBase = Convert.ToInt32(txtStarAddrBase.Text);
                if (chbxUseTemplate.Checked)
                {
                    if (radioSimple.Checked)
                    {
                        newRow.UseTemplateSimple = true;
                        newRow.UseTemplateParam = false;
                        newRow.TemplateIDSimple = m_compMDB.dataSet.Template1FoldersRoot[cbxSimple.SelectedIndex - 1].ID;
                        newRow.SetTemplateIDParamNull();
                    }
                    else
                    {
                        newRow.UseTemplateSimple = false;
                        newRow.UseTemplateParam = true;
                        newRow.TemplateIDParam = m_compMDB.dataSet.Template2FoldersRoot[cbxParameterized.SelectedIndex - 1].ID;
                        newRow.SetTemplateIDSimpleNull();
                    }
                }
                else
                {
                    newRow.UseTemplateSimple = false;
                    newRow.UseTemplateParam = false;
                    newRow.SetTemplateIDSimpleNull();
                    newRow.SetTemplateIDParamNull();
                }
                DataSetOPC.IDSequencesRow idCounter = seqTable.FindBySeqName("Folders");
                newRow.ID = idCounter.ID;
                idCounter.ID = idCounter.ID + 1;
				// ParentID is the Tag of the nearest ancestor showing the Status image, found by
				// GetFolderParentID.
				newRow.ParentID = GetFolderParentID(m_inTreeNode);
                
                DataSetOPC.IDSequencesRow sequenceCounter = seqTable.FindBySeqName("$Folders");
                newRow.Sequence = sequenceCounter.ID;
                sequenceCounter.ID = sequenceCounter.ID + 1;

                m_compMDB.UpdateData_IDSequences();


                // A parent showing the closed-folder image is itself a folder whose Tag holds its
                // folder ID (see the Tag assignment after a save below), so that ID becomes the
                // nesting link. Any other parent leaves the link null.
                if (m_inTreeNode.Parent.ImageIndex == (int)UIclass.ImageIndexList.Closed_Folder)
                {
                    newRow.RecursiveParentID = (int)m_inTreeNode.Parent.Tag;
                }
                else
                {
                    newRow.SetRecursiveParentIDNull();
                }

                newRow.EndEdit();

                foldersTable.AddFoldersRow(newRow);
                if (m_compMDB.UpdateData_Folders())
                {
                    this.IsModifiedState(false);
                    m_ID = newRow.ID;
                    m_inTreeNode.Text = txtName.Text;
                    // Switches the node to the regular font and folder images used for saved
                    // folders.
                    m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                    m_inTreeNode.ImageIndex = (int)UIclass.ImageIndexList.Closed_Folder;
                    m_inTreeNode.SelectedImageIndex = (int)UIclass.ImageIndexList.Opened_Folder;
                    m_inTreeNode.Tag = m_ID;
                    m_IsNew = false;
                    RefreshConfiguration();
                    if (UpdateRibbon != null)
                        UpdateRibbon();
                }
                else
                {
                    foldersTable.RemoveFoldersRow(newRow);
                    string strMessage = "Failed to add new folder.";
                    string strCaption = "Error";
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                string strCaption = "Exception";
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
		/// <summary>
		/// Builds a folder from "path,FolderName,Yes/No", creating any missing port, device and
		/// parent folders first. It returns the folder ID, or -1 on fewer than three fields, a bad
		/// path or any exception. The path splits on double backslashes with empty parts dropped,
		/// and part 0 must be "Fatek Space".
		/// </summary>
		public static int NewOneByString(bool bNetFormat, int iRecursiveID, string strParameters, ref CompMDB compMDB)
		{
			try
			{
				int iRID = iRecursiveID;
				// Fields beyond the third are ignored, so a folder name cannot contain a comma.
				string[] strPDS = strParameters.Split(new char[] { ',' });//PortsDevicesFolders
				if (strPDS.Length < 3) 
				{
					return -1;
				}
				//Fatek Space\\<Ports location>\\<Devices location>\\<Folders location>,FolderName,SimulateYesNo
				string strPorts = strPDS[0];
				string strFolderName = strPDS[1];
				string strSimulate = strPDS[2];
				int iPortsID = 1; //default NewPort ID
				int iPortIdx = -1;
                int iDevIdx = -1;
				// In net format the parts read [root, device, folders...] and the port is
				// "NewPort"; otherwise they read [root, port, device, folders...]. Folder segments
				// therefore start at index iDevIdx + 1.
				string[] strLocation = strPorts.Split(new string[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);
				if (bNetFormat) //net format
				{
					if (strLocation.Length < 2 || strLocation[0] != "Fatek Space")
					{
						return -1;
					}
					else
					{
						iDevIdx = 1;
					}
				}
				else //not net format
				{
					if (strLocation.Length < 3 || strLocation[0] != "Fatek Space")
					{
						return -1;
					}
					else
					{
						iPortIdx = 1;
						iDevIdx = 2;
					}
				}
				bool bFind = false;

				string strPortName = "NewPort";
				if (iPortIdx > -1)
				{
					strPortName = strLocation[iPortIdx];
				}
				// Ports are matched by exact name, and the first match wins.
				for (int i = 0; i < compMDB.dataSet.Ports.Rows.Count; i++)
				{
					if (compMDB.dataSet.Ports[i].Name == strPortName)
					{
						iPortsID = compMDB.dataSet.Ports[i].ID;
						bFind = true;
						break;
					}
				}
				if (!bFind)
				{
					if (!FormPorts.NewOneByString(FormPorts.DefaultNewString(strPortName), ref compMDB))
					{
						return -1;
					}
					// The new port's ID is read from the last Ports row, and only if that row
					// carries the expected name.
					if ((compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].Name == strPortName))
					{
						iPortsID = compMDB.dataSet.Ports[compMDB.dataSet.Ports.Rows.Count - 1].ID;
					}
					else
					{
						return -1;
					}
				}
				string strDeviceName = "NewDevice";
                int iDeviceID = -1;
				if (iDevIdx != -1)
				{
					strDeviceName = strLocation[iDevIdx];
				}
				bFind = false;
				// A device matches only when its name and its ParentID (the port's ID) both agree,
				// so equal device names under different ports stay distinct. From here on iPortsID
				// holds the device ID.
				for (int i = 0; i < compMDB.dataSet.Devices.Rows.Count; i++)
				{
					if (compMDB.dataSet.Devices[i].Name == strDeviceName && compMDB.dataSet.Devices[i].ParentID == iPortsID)
					{
						iPortsID = compMDB.dataSet.Devices[i].ID;
                        iDeviceID = iPortsID;
						bFind = true;
						break;
					}
				}
				if (!bFind)
				{
                    string strPP = "\\\\Fatek Space";
                    if (iPortIdx == -1)
                    {
                        strPP = strPP + "\\\\NewPort";
                    }
                    else
                    {
                        strPP = strPP + "\\\\" + strLocation[iPortIdx];
                    }
                    strPP = FormDevices.DefaultNewString(strPP, strDeviceName);
					if (!FormDevices.NewOneByString(strPP, ref compMDB))
					{
						return -1;
					}
					if ((compMDB.dataSet.Devices[compMDB.dataSet.Devices.Rows.Count - 1].Name == strDeviceName))
					{
						iPortsID = compMDB.dataSet.Devices[compMDB.dataSet.Devices.Rows.Count - 1].ID;
                        iDeviceID = iPortsID;
					}
					else
					{
						return -1;
					}
				}

                int iParentFolderID = -1;
                // strDevice grows by one segment per loop pass and serves as the path for the
                // recursive calls.
                string strDevice = "\\\\Fatek Space";
                if (iPortIdx == -1)
                {
                    strDevice = strDevice + "\\\\NewPort";
                }
                else
                {
                    strDevice = strDevice + "\\\\" + strLocation[iPortIdx];
                }
                strDevice = strDevice + "\\\\" + strDeviceName;

                iParentFolderID = -1;
                // Walks the folder segments after the device, plus one extra pass where i equals
                // strLocation.Length for strFolderName itself. Example: "\\Ralmerio
                // Space\\P1\\D1\\F1" splits to four parts; not in net format, i runs 3 (F1) then 4
                // (the new name).
                for (int i = iDevIdx + 1; i < strLocation.Length + 1; i++)
                {
                    bFind = false;
                    string strFN = strFolderName;
                    if (i < strLocation.Length)
                    {
                        strFN = strLocation[i];
                    }
                    // At the first folder level only rows without a RecursiveParentID match;
                    // deeper levels must have RecursiveParentID equal to the previous level's
                    // folder ID.
                    for (int j = 0; j < compMDB.dataSet.Folders.Count; j++)
                    {
                        DataSetOPC.FoldersRow folderRow = compMDB.dataSet.Folders[j];

                        if (iDeviceID == folderRow.ParentID && strFN == folderRow.Name)
                        {
                            if ((i == iDevIdx + 1 && folderRow.IsRecursiveParentIDNull()) || (!folderRow.IsRecursiveParentIDNull() && folderRow.RecursiveParentID == iParentFolderID))
                            {
                                bFind = true;
                                iRID = folderRow.ID;
                                iParentFolderID = iRID;
                                break;
                            }
                        }
                    }
                    // A missing intermediate folder is built by a recursive call whose path ends
                    // at the current depth, and its returned ID becomes the parent for the next
                    // segment. The Yes/No flag from strPDS[2] is passed on to it. That path names
                    // the port, NewPort in net format, so it is read as not in net format.
                    if (!bFind && i < strLocation.Length)
                    {
                        string strFolders = strDevice + "," + strLocation[i] + "," + (strPDS[2]);
                        if ((iRID = NewOneByString(false, iRID, strFolders, ref compMDB)) < 0)
                        {
                            return -1;
                        }
                        iParentFolderID = iRID;
                    }
                    if (i < strLocation.Length)
                    {
                        strDevice = strDevice + "\\\\" + strLocation[i];
                    }
                    else
                    {
                        // If the final name already exists at this level, its ID is returned and
                        // nothing is inserted.
                        if (bFind)
                        {
                            return iRID;
                        }
                    } 
                }
                // INSERT
                DataSetOPC.IDSequencesDataTable seqTable = compMDB.dataSet.IDSequences;
                DataSetOPC.FoldersDataTable foldersTable = compMDB.dataSet.Folders;
                DataSetOPC.FoldersRow newRow = foldersTable.NewFoldersRow();
                // Imported folders get start address 0 and no templates; the simulate flag is
                // converted by CompMDB.GetIndex_YesNo.
                newRow.BeginEdit();
                newRow.Name = strFolderName;
                newRow.Simulate = CompMDB.GetIndex_YesNo(strSimulate);
                newRow.StartingAddressBase = 0;
                newRow.UseTemplateSimple = false;
                newRow.UseTemplateParam = false;
                newRow.SetTemplateIDSimpleNull();
                newRow.SetTemplateIDParamNull();
                
                DataSetOPC.IDSequencesRow idCounter = seqTable.FindBySeqName("Folders");
                newRow.ID = idCounter.ID;
                idCounter.ID = idCounter.ID + 1;
                newRow.ParentID = iDeviceID;

                DataSetOPC.IDSequencesRow sequenceCounter = seqTable.FindBySeqName("$Folders");
                newRow.Sequence = sequenceCounter.ID;
                sequenceCounter.ID = sequenceCounter.ID + 1;

                compMDB.UpdateData_IDSequences();

                // iRID starts as iRecursiveID and is replaced by each found or created parent
                // folder. With no folder segments and iRecursiveID -1, the new folder is a
                // top-level folder under the device with a null link.
                if (iRID > -1)
                {
                    newRow.RecursiveParentID = iRID;
                }
                else
                {
                    newRow.SetRecursiveParentIDNull();
                }

                newRow.EndEdit();

                foldersTable.AddFoldersRow(newRow);
                if (!compMDB.UpdateData_Folders())
                {
                    return -1;
                }
                return newRow.ID;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Climbs parent by parent until a node shows the Status image, then returns that node's
		/// Tag as an int.
		/// </summary>
		private int GetFolderParentID(TreeNode tNode)
		{
			if (tNode.ImageIndex == (int)UIclass.ImageIndexList.Status)
			{
				return (int)tNode.Tag;
			}
			else
			{
				return GetFolderParentID(tNode.Parent);
			}
		}
		/// <summary>
		/// The resource image is copied into a new Bitmap for the picture box.
		/// </summary>
		private void SetupIcons()
		{
			pictureBox1.Image = new Bitmap(Resources.p32_folder);
		}

		#region Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires shared handlers: both text boxes use txt_TextChanged and txt_KeyPress, and both
		/// combos use cbx_SelectedIndexChanged and cbx_KeyPress. MaxLength limits the name to 50
		/// characters and the start address to 5.
		/// </summary>
		private void InitializeComponent()
		{
            this.templateGroupBox = new System.Windows.Forms.GroupBox();
            this.txtStarAddrBase = new System.Windows.Forms.TextBox();
            this.cbxParameterized = new System.Windows.Forms.ComboBox();
            this.cbxSimple = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label labStartAddrBase = new System.Windows.Forms.Label();
            this.radioParameterized = new System.Windows.Forms.RadioButton();
            this.radioSimple = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.chbxUseTemplate = new System.Windows.Forms.CheckBox();
            System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label labSimulate = new System.Windows.Forms.Label();
            this.chbxSimulate = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.templateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // templateGroupBox
            // 
            this.templateGroupBox.Controls.Add(this.txtStarAddrBase);
            this.templateGroupBox.Controls.Add(this.cbxParameterized);
            this.templateGroupBox.Controls.Add(this.cbxSimple);
            this.templateGroupBox.Controls.Add(labStartAddrBase);
            this.templateGroupBox.Controls.Add(this.radioParameterized);
            this.templateGroupBox.Controls.Add(this.radioSimple);
            this.templateGroupBox.Location = new System.Drawing.Point(15, 85);
            this.templateGroupBox.Name = "templateGroupBox";
            this.templateGroupBox.Size = new System.Drawing.Size(395, 104);
            this.templateGroupBox.TabIndex = 39;
            this.templateGroupBox.TabStop = false;
            this.templateGroupBox.Text = "Templates";
            // 
            // txtStarAddrBase
            // 
            this.txtStarAddrBase.Location = new System.Drawing.Point(287, 71);
            this.txtStarAddrBase.MaxLength = 5;
            this.txtStarAddrBase.Name = "txtStarAddrBase";
            this.txtStarAddrBase.Size = new System.Drawing.Size(87, 22);
            this.txtStarAddrBase.TabIndex = 22;
            this.txtStarAddrBase.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtStarAddrBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // cbxParameterized
            // 
            this.cbxParameterized.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParameterized.FormattingEnabled = true;
            this.cbxParameterized.Location = new System.Drawing.Point(180, 43);
            this.cbxParameterized.Name = "cbxParameterized";
            this.cbxParameterized.Size = new System.Drawing.Size(194, 20);
            this.cbxParameterized.TabIndex = 2;
            this.cbxParameterized.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxParameterized.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // cbxSimple
            // 
            this.cbxSimple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSimple.FormattingEnabled = true;
            this.cbxSimple.Location = new System.Drawing.Point(180, 21);
            this.cbxSimple.Name = "cbxSimple";
            this.cbxSimple.Size = new System.Drawing.Size(194, 20);
            this.cbxSimple.TabIndex = 2;
            this.cbxSimple.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxSimple.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // labStartAddrBase
            // 
            labStartAddrBase.AutoSize = true;
            labStartAddrBase.Location = new System.Drawing.Point(178, 71);
            labStartAddrBase.Name = "labStartAddrBase";
            labStartAddrBase.Size = new System.Drawing.Size(89, 12);
            labStartAddrBase.TabIndex = 21;
            labStartAddrBase.Text = "Start address base:";
            // 
            // radioParameterized
            // 
            this.radioParameterized.AutoSize = true;
            this.radioParameterized.Location = new System.Drawing.Point(16, 43);
            this.radioParameterized.Name = "radioParameterized";
            this.radioParameterized.Size = new System.Drawing.Size(130, 16);
            this.radioParameterized.TabIndex = 1;
            this.radioParameterized.Text = "Parameterized template";
            this.radioParameterized.UseVisualStyleBackColor = true;
            this.radioParameterized.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioSimple
            // 
            this.radioSimple.AutoSize = true;
            this.radioSimple.Checked = true;
            this.radioSimple.Location = new System.Drawing.Point(16, 21);
            this.radioSimple.Name = "radioSimple";
            this.radioSimple.Size = new System.Drawing.Size(97, 16);
            this.radioSimple.TabIndex = 1;
            this.radioSimple.TabStop = true;
            this.radioSimple.Text = "Simple template";
            this.radioSimple.UseVisualStyleBackColor = true;
            this.radioSimple.CheckedChanged += new System.EventHandler(this.radioSimple_CheckedChanged);
            this.radioSimple.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 37;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 38;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chbxUseTemplate
            // 
            this.chbxUseTemplate.AutoSize = true;
            this.chbxUseTemplate.Location = new System.Drawing.Point(15, 83);
            this.chbxUseTemplate.Name = "chbxUseTemplate";
            this.chbxUseTemplate.Size = new System.Drawing.Size(83, 16);
            this.chbxUseTemplate.TabIndex = 31;
            this.chbxUseTemplate.Text = "Use template";
            this.chbxUseTemplate.UseVisualStyleBackColor = true;
            this.chbxUseTemplate.CheckedChanged += new System.EventHandler(this.chbxUseTemplate_CheckedChanged);
            this.chbxUseTemplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // labName
            // 
            labName.AutoSize = true;
            labName.Location = new System.Drawing.Point(56, 21);
            labName.Name = "labName";
            labName.Size = new System.Drawing.Size(35, 12);
            labName.TabIndex = 32;
            labName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 18);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 22);
            this.txtName.TabIndex = 33;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labSimulate
            // 
            labSimulate.AutoSize = true;
            labSimulate.Location = new System.Drawing.Point(56, 60);
            labSimulate.Name = "labSimulate";
            labSimulate.Size = new System.Drawing.Size(78, 12);
            labSimulate.TabIndex = 34;
            labSimulate.Text = "Use Simulation:";
            // 
            // chbxSimulate
            // 
            this.chbxSimulate.Location = new System.Drawing.Point(140, 55);
            this.chbxSimulate.Name = "chbxSimulate";
            this.chbxSimulate.Size = new System.Drawing.Size(103, 24);
            this.chbxSimulate.TabIndex = 35;
            this.chbxSimulate.CheckedChanged += new System.EventHandler(this.chbxSimulate_CheckedChanged);
            this.chbxSimulate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            // 
            // FormFolders
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.chbxUseTemplate);
            this.Controls.Add(this.templateGroupBox);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labSimulate);
            this.Controls.Add(this.chbxSimulate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFolders";
            this.ShowIcon = false;
            this.Text = "FormFolders";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFolders_FormClosed);
            this.Load += new System.EventHandler(this.FormFolders_Load);
            this.templateGroupBox.ResumeLayout(false);
            this.templateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
