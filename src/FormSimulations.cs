using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxviRa
{
	/// <summary>
	/// Represents the window that is used to display or change the configuration of SimulationSignals.
	/// </summary>
	public class FormSimulations : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variable for Designer support of the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The form's id.
		/// </summary>
		private int m_ID;

		/// <summary>
		/// Object for the access of database.
		/// </summary>
		private Ralmerio.CompOPC.CompMDB m_compMDB;

		/// <summary>
		/// The flag for refresh configuration.
		/// </summary>
		private bool m_bRefreshConfiguration;

		/// <summary>
		/// The tree view of the main form that used to display the devices.
		/// </summary>
		private System.Windows.Forms.TreeView treeView;

		/// <summary>
		/// The status label of main form that used to display the information.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;

		/// <summary>
		/// Identify the form is used to display the new created item or the existing item.
		/// </summary>
		private bool m_IsNew;

		/// <summary>
		/// The tree node creates the form.
		/// </summary>
		private System.Windows.Forms.TreeNode m_inTreeNode;

		/// <summary>
		/// The identity for the contents of control has been modified or not.
		/// </summary>
		private bool m_bIsModified;

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox gbxType;
        private System.Windows.Forms.RadioButton radioStep;
        private System.Windows.Forms.RadioButton radioTriangle;
        private System.Windows.Forms.RadioButton radioSquare;
        private System.Windows.Forms.RadioButton radioSine;
        private System.Windows.Forms.RadioButton radioRamp;
        private System.Windows.Forms.RadioButton radioRandom;
        private System.Windows.Forms.RadioButton radioWriteCount;
        private System.Windows.Forms.RadioButton radioReadCount;
        private System.Windows.Forms.GroupBox gbxParameters;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.TextBox txtRatio;
        private System.Windows.Forms.TextBox txtPhase;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.TextBox txtAmplitude;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label labStep;
        private System.Windows.Forms.Label labRatio;
        private System.Windows.Forms.Label labPhase;
        private System.Windows.Forms.Label labPeriod;
        private System.Windows.Forms.Label labAmplitude;
        private System.Windows.Forms.Label labPosition;
        public event IxviRa.UpdateRibbonEventHandler UpdateRibbon;
		
		/// <summary>
		/// Constructor for already existing item.
		/// </summary>
		/// <param name="i_compMDB">The referrence of the object to access database</param> 
		/// <param name="i_treeView">The tree view of the main form that used to display the devices.</param>
		/// <param name="i_StatusLabelInfo">The status label of main form that used to display the information.</param>
		/// <param name="i_ID">The form's id.</param>
		/// <returns>none.</returns>
		public FormSimulations(ref Ralmerio.CompOPC.CompMDB i_compMDB, ref System.Windows.Forms.TreeView i_treeView,
								ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo, int i_ID)
		{
			InitializeComponent();
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = i_ID;
			// The node selected at construction is the one this form edits; Reset, close and save
			// all act on it.
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = false;
			m_bIsModified = false;
		}
		/// <summary>
		/// Constructor for a new created item.
		/// </summary>
		/// <param name="i_compMDB">The referrence of the object to access database</param> 
		/// <param name="i_treeView">The tree view of the main form that used to display the devices.</param>
		/// <param name="i_StatusLabelInfo">The status label of main form that used to display the information.</param>
		/// <returns>none.</returns>
		public FormSimulations(ref Ralmerio.CompOPC.CompMDB i_compMDB, ref System.Windows.Forms.TreeView i_treeView,
								ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo)
		{
			InitializeComponent();
			m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			// -1 matches no row until NewOne assigns the real ID.
			m_ID = -1;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = true;
			m_bIsModified = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnReset = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.gbxType = new System.Windows.Forms.GroupBox();
			this.radioStep = new System.Windows.Forms.RadioButton();
			this.radioTriangle = new System.Windows.Forms.RadioButton();
			this.radioSquare = new System.Windows.Forms.RadioButton();
			this.radioSine = new System.Windows.Forms.RadioButton();
			this.radioRamp = new System.Windows.Forms.RadioButton();
			this.radioRandom = new System.Windows.Forms.RadioButton();
			this.radioWriteCount = new System.Windows.Forms.RadioButton();
			this.radioReadCount = new System.Windows.Forms.RadioButton();
			this.gbxParameters = new System.Windows.Forms.GroupBox();
			this.txtStep = new System.Windows.Forms.TextBox();
			this.txtRatio = new System.Windows.Forms.TextBox();
			this.txtPhase = new System.Windows.Forms.TextBox();
			this.txtPeriod = new System.Windows.Forms.TextBox();
			this.txtAmplitude = new System.Windows.Forms.TextBox();
			this.txtPosition = new System.Windows.Forms.TextBox();
			this.labStep = new System.Windows.Forms.Label();
			this.labRatio = new System.Windows.Forms.Label();
			this.labPhase = new System.Windows.Forms.Label();
			this.labPeriod = new System.Windows.Forms.Label();
			this.labAmplitude = new System.Windows.Forms.Label();
			this.labPosition = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
			this.gbxType.SuspendLayout();
			this.gbxParameters.SuspendLayout();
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
			this.gbxType.Controls.Add(this.radioStep);
			this.gbxType.Controls.Add(this.radioTriangle);
			this.gbxType.Controls.Add(this.radioSquare);
			this.gbxType.Controls.Add(this.radioSine);
			this.gbxType.Controls.Add(this.radioRamp);
			this.gbxType.Controls.Add(this.radioRandom);
			this.gbxType.Controls.Add(this.radioWriteCount);
			this.gbxType.Controls.Add(this.radioReadCount);
			this.gbxType.Location = new System.Drawing.Point(15, 60);
			this.gbxType.Name = "gbxType";
			this.gbxType.Size = new System.Drawing.Size(96, 220);
			this.gbxType.TabIndex = 51;
			this.gbxType.TabStop = false;
			this.gbxType.Text = "Signal Type";
			// 
			// radioStep
			// 
			this.radioStep.AutoSize = true;
			this.radioStep.Location = new System.Drawing.Point(11, 180);
			this.radioStep.Name = "radioStep";
			this.radioStep.Size = new System.Drawing.Size(43, 16);
			this.radioStep.TabIndex = 0;
			this.radioStep.Text = "Step";
			this.radioStep.UseVisualStyleBackColor = true;
			this.radioStep.CheckedChanged += new System.EventHandler(this.radioStep_CheckedChanged);
			this.radioStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioTriangle
			// 
			this.radioTriangle.AutoSize = true;
			this.radioTriangle.Location = new System.Drawing.Point(11, 158);
			this.radioTriangle.Name = "radioTriangle";
			this.radioTriangle.Size = new System.Drawing.Size(62, 16);
			this.radioTriangle.TabIndex = 0;
			this.radioTriangle.Text = "Triangle";
			this.radioTriangle.UseVisualStyleBackColor = true;
			this.radioTriangle.CheckedChanged += new System.EventHandler(this.radioTriangle_CheckedChanged);
			this.radioTriangle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioSquare
			// 
			this.radioSquare.AutoSize = true;
			this.radioSquare.Location = new System.Drawing.Point(11, 136);
			this.radioSquare.Name = "radioSquare";
			this.radioSquare.Size = new System.Drawing.Size(55, 16);
			this.radioSquare.TabIndex = 0;
			this.radioSquare.Text = "Square";
			this.radioSquare.UseVisualStyleBackColor = true;
			this.radioSquare.CheckedChanged += new System.EventHandler(this.radioSquare_CheckedChanged);
			this.radioSquare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioSine
			// 
			this.radioSine.AutoSize = true;
			this.radioSine.Location = new System.Drawing.Point(11, 114);
			this.radioSine.Name = "radioSine";
			this.radioSine.Size = new System.Drawing.Size(43, 16);
			this.radioSine.TabIndex = 0;
			this.radioSine.Text = "Sine";
			this.radioSine.UseVisualStyleBackColor = true;
			this.radioSine.CheckedChanged += new System.EventHandler(this.radioSine_CheckedChanged);
			this.radioSine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioRamp
			// 
			this.radioRamp.AutoSize = true;
			this.radioRamp.Location = new System.Drawing.Point(11, 92);
			this.radioRamp.Name = "radioRamp";
			this.radioRamp.Size = new System.Drawing.Size(51, 16);
			this.radioRamp.TabIndex = 0;
			this.radioRamp.Text = "Ramp";
			this.radioRamp.UseVisualStyleBackColor = true;
			this.radioRamp.CheckedChanged += new System.EventHandler(this.radioRamp_CheckedChanged);
			this.radioRamp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioRandom
			// 
			this.radioRandom.AutoSize = true;
			this.radioRandom.Location = new System.Drawing.Point(11, 70);
			this.radioRandom.Name = "radioRandom";
			this.radioRandom.Size = new System.Drawing.Size(63, 16);
			this.radioRandom.TabIndex = 0;
			this.radioRandom.Text = "Random";
			this.radioRandom.UseVisualStyleBackColor = true;
			this.radioRandom.CheckedChanged += new System.EventHandler(this.radioRandom_CheckedChanged);
			this.radioRandom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioWriteCount
			// 
			this.radioWriteCount.AutoSize = true;
			this.radioWriteCount.Location = new System.Drawing.Point(11, 48);
			this.radioWriteCount.Name = "radioWriteCount";
			this.radioWriteCount.Size = new System.Drawing.Size(81, 16);
			this.radioWriteCount.TabIndex = 0;
			this.radioWriteCount.Text = "Write Count";
			this.radioWriteCount.UseVisualStyleBackColor = true;
			this.radioWriteCount.CheckedChanged += new System.EventHandler(this.radioWriteCount_CheckedChanged);
			this.radioWriteCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// radioReadCount
			// 
			this.radioReadCount.AutoSize = true;
			this.radioReadCount.Location = new System.Drawing.Point(11, 26);
			this.radioReadCount.Name = "radioReadCount";
			this.radioReadCount.Size = new System.Drawing.Size(79, 16);
			this.radioReadCount.TabIndex = 0;
			this.radioReadCount.Text = "Read Count";
			this.radioReadCount.UseVisualStyleBackColor = true;
			this.radioReadCount.CheckedChanged += new System.EventHandler(this.radioReadCount_CheckedChanged);
			this.radioReadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
			// 
			// gbxParameters
			// 
			this.gbxParameters.Controls.Add(this.txtStep);
			this.gbxParameters.Controls.Add(this.txtRatio);
			this.gbxParameters.Controls.Add(this.txtPhase);
			this.gbxParameters.Controls.Add(this.txtPeriod);
			this.gbxParameters.Controls.Add(this.txtAmplitude);
			this.gbxParameters.Controls.Add(this.txtPosition);
			this.gbxParameters.Controls.Add(this.labStep);
			this.gbxParameters.Controls.Add(this.labRatio);
			this.gbxParameters.Controls.Add(this.labPhase);
			this.gbxParameters.Controls.Add(this.labPeriod);
			this.gbxParameters.Controls.Add(this.labAmplitude);
			this.gbxParameters.Controls.Add(this.labPosition);
			this.gbxParameters.Location = new System.Drawing.Point(117, 60);
			this.gbxParameters.Name = "gbxParameters";
			this.gbxParameters.Size = new System.Drawing.Size(293, 220);
			this.gbxParameters.TabIndex = 51;
			this.gbxParameters.TabStop = false;
			this.gbxParameters.Text = "Parameters";
			// 
			// txtStep
			// 
			this.txtStep.Location = new System.Drawing.Point(109, 178);
			this.txtStep.Name = "txtStep";
			this.txtStep.Size = new System.Drawing.Size(148, 22);
			this.txtStep.TabIndex = 1;
			this.txtStep.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtRatio
			// 
			this.txtRatio.Location = new System.Drawing.Point(110, 147);
			this.txtRatio.Name = "txtRatio";
			this.txtRatio.Size = new System.Drawing.Size(148, 22);
			this.txtRatio.TabIndex = 1;
			this.txtRatio.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtPhase
			// 
			this.txtPhase.Location = new System.Drawing.Point(110, 116);
			this.txtPhase.Name = "txtPhase";
			this.txtPhase.Size = new System.Drawing.Size(148, 22);
			this.txtPhase.TabIndex = 1;
			this.txtPhase.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtPhase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtPeriod
			// 
			this.txtPeriod.Location = new System.Drawing.Point(110, 85);
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.Size = new System.Drawing.Size(148, 22);
			this.txtPeriod.TabIndex = 1;
			this.txtPeriod.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtAmplitude
			// 
			this.txtAmplitude.Location = new System.Drawing.Point(109, 54);
			this.txtAmplitude.Name = "txtAmplitude";
			this.txtAmplitude.Size = new System.Drawing.Size(148, 22);
			this.txtAmplitude.TabIndex = 1;
			this.txtAmplitude.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtAmplitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtPosition
			// 
			this.txtPosition.Location = new System.Drawing.Point(109, 23);
			this.txtPosition.Name = "txtPosition";
			this.txtPosition.Size = new System.Drawing.Size(148, 22);
			this.txtPosition.TabIndex = 1;
			this.txtPosition.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// labStep
			// 
			this.labStep.AutoSize = true;
			this.labStep.Location = new System.Drawing.Point(15, 180);
			this.labStep.Name = "labStep";
			this.labStep.Size = new System.Drawing.Size(80, 12);
			this.labStep.TabIndex = 0;
			this.labStep.Text = "Number of step:";
			// 
			// labRatio
			// 
			this.labRatio.AutoSize = true;
			this.labRatio.Location = new System.Drawing.Point(16, 149);
			this.labRatio.Name = "labRatio";
			this.labRatio.Size = new System.Drawing.Size(33, 12);
			this.labRatio.TabIndex = 0;
			this.labRatio.Text = "Ratio:";
			// 
			// labPhase
			// 
			this.labPhase.AutoSize = true;
			this.labPhase.Location = new System.Drawing.Point(16, 118);
			this.labPhase.Name = "labPhase";
			this.labPhase.Size = new System.Drawing.Size(62, 12);
			this.labPhase.TabIndex = 0;
			this.labPhase.Text = "Phase (deg):";
			// 
			// labPeriod
			// 
			this.labPeriod.AutoSize = true;
			this.labPeriod.Location = new System.Drawing.Point(16, 87);
			this.labPeriod.Name = "labPeriod";
			this.labPeriod.Size = new System.Drawing.Size(38, 12);
			this.labPeriod.TabIndex = 0;
			this.labPeriod.Text = "Period:";
			// 
			// labAmplitude
			// 
			this.labAmplitude.AutoSize = true;
			this.labAmplitude.Location = new System.Drawing.Point(15, 56);
			this.labAmplitude.Name = "labAmplitude";
			this.labAmplitude.Size = new System.Drawing.Size(57, 12);
			this.labAmplitude.TabIndex = 0;
			this.labAmplitude.Text = "Amplitude:";
			// 
			// labPosition
			// 
			this.labPosition.AutoSize = true;
			this.labPosition.Location = new System.Drawing.Point(15, 25);
			this.labPosition.Name = "labPosition";
			this.labPosition.Size = new System.Drawing.Size(45, 12);
			this.labPosition.TabIndex = 0;
			this.labPosition.Text = "Position:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(15, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 48;
			this.pictureBox1.TabStop = false;
			// 
			// FormSimulations
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(568, 396);
			this.Controls.Add(this.gbxParameters);
			this.Controls.Add(this.gbxType);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(labName);
			this.Controls.Add(this.txtName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormSimulations";
			this.ShowIcon = false;
			this.Text = "FormSimulations";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSimulations_FormClosed);
			this.Load += new System.EventHandler(this.FormSimulations_Load);
			this.gbxType.ResumeLayout(false);
			this.gbxType.PerformLayout();
			this.gbxParameters.ResumeLayout(false);
			this.gbxParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		///  Call to refreash the configuration the window.
		/// </summary>
		/// <returns>none.</returns>
		private void RefreshConfiguration()
		{
			m_bIsModified = false;
			// While this flag is set, the TextChanged and CheckedChanged events raised by loading
			// the fields below do not enable Apply or Reset.
			m_bRefreshConfiguration = true;
			DataRow[] rowSelected;
			rowSelected = m_compMDB.dataSet.SimulationSignals.Select("ID = '" + m_ID.ToString() + "'");
			// Zero or several matches leave the fields unchanged and only set the status text.
			if (rowSelected.Length == 1)
			{
				Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow row
						= (Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow)rowSelected[0];
			
				txtName.Text = row.Name;
				// Codes 0 to 7 match the radio buttons. Any other stored code shows as Read Count,
				// and Read Count is what gets written back on the next Apply.
				if ((row.Type == 0)) radioReadCount.Checked = true;
				else if ((row.Type == 1)) radioWriteCount.Checked = true;
				else if ((row.Type == 2)) radioRandom.Checked = true;
				else if ((row.Type == 3)) radioRamp.Checked = true;
				else if ((row.Type == 4)) radioSine.Checked = true;
				else if ((row.Type == 5)) radioSquare.Checked = true;
				else if ((row.Type == 6)) radioTriangle.Checked = true;
				else if ((row.Type == 7)) radioStep.Checked = true;
				else radioReadCount.Checked = true;
				txtPosition.Text = row.Position.ToString();
				txtAmplitude.Text = row.Amplitude.ToString();
				txtPeriod.Text = row.Period.ToString();
				txtPhase.Text = row.Phase.ToString();
				txtRatio.Text = row.Ratio.ToString();
				txtStep.Text = row.NumSteps.ToString();
			}
			else
			{
				StatusLabelInfo.Text = "Failed to refresh configuration! .";
			}
			m_bRefreshConfiguration = false;
			// Runs after the flag is cleared, so both buttons end up disabled once the loaded
			// values are shown.
			IsModifiedState(false);
		}

		/// <summary>
		/// Set the currency manager position by the unique ID in database.
		/// </summary>
		/// <param name="i_ID">SimulationSignals unique ID in Database</param>
		/// <returns>none.</returns>
		public void SetCurrencyManagerPos(int i_ID)
		{
			// Switching to another ID reloads the fields and drops unsaved edits without asking.
			m_ID = i_ID;
			RefreshConfiguration();
		}

		/// <summary>
		/// Set IsModified flag.
		/// </summary>
		/// <param name="i_bModifie">flag for changed.</param>
		/// <returns>none.</returns>
		private void IsModifiedState(bool i_bModified)
		{
			// Passing false never clears m_bIsModified; only RefreshConfiguration,
			// InitialConfiguration and the Reset path for a new item do that.
			if (m_bRefreshConfiguration == false)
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
		/// Handle the TextChanged event of the TextBox. 
		/// When someone change the contents of the TextBox will call this event.
		/// </summary>
		/// <param name="sender">The object which send this event</param> 
		/// <param name="e">The parameter which foramt is EventArgs.</param>
		/// <returns>none.</returns>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioReadCount.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioReadCount_CheckedChanged(object sender, System.EventArgs e)
		{
			// Counter types use none of the parameters. The handler does not test Checked, so it
			// runs both when this button is checked and when it is cleared.
			txtPosition.Enabled = false;
			txtAmplitude.Enabled = false;
			txtPeriod.Enabled = false;
			txtPhase.Enabled = false;
			txtRatio.Enabled = false;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioWriteCount.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioWriteCount_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPosition.Enabled = false;
			txtAmplitude.Enabled = false;
			txtPeriod.Enabled = false;
			txtPhase.Enabled = false;
			txtRatio.Enabled = false;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioRandom.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioRandom_CheckedChanged(object sender, System.EventArgs e)
		{
			// Random uses only position and amplitude.
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = false;
			txtPhase.Enabled = false;
			txtRatio.Enabled = false;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioRamp.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioRamp_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ramp uses position, amplitude, period and phase.
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = true;
			txtPhase.Enabled = true;
			txtRatio.Enabled = false;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioSine.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioSine_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = true;
			txtPhase.Enabled = true;
			txtRatio.Enabled = false;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioSquare.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioSquare_CheckedChanged(object sender, System.EventArgs e)
		{
			// Square adds ratio to the ramp and sine parameters.
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = true;
			txtPhase.Enabled = true;
			txtRatio.Enabled = true;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioTriangle.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioTriangle_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = true;
			txtPhase.Enabled = true;
			txtRatio.Enabled = true;
			txtStep.Enabled = false;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the CheckedChanged event of the RadioButton radioStep.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void radioStep_CheckedChanged(object sender, System.EventArgs e)
		{
			// Step uses the number of steps instead of ratio.
			txtPosition.Enabled = true;
			txtAmplitude.Enabled = true;
			txtPeriod.Enabled = true;
			txtPhase.Enabled = true;
			txtRatio.Enabled = false;
			txtStep.Enabled = true;
			IsModifiedState(true);
		}

		/// <summary>
		/// Handle the KeyPress event of the all Text controls. 
		/// When user press the key <enter> record will be update.
		/// </summary>
		/// <param name="sender">The handle which send this event.</param> 
		/// <param name="e">The parameter which format is KeyPressEventArgs.</param>
		/// <returns>none.</returns>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ctlKeyPressEnterApply(e);
		}

		private void ctlKeyPressEnterApply(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any key press counts as a modification, even one that does not change the text.
			IsModifiedState(true);
			// KeyChar 13 is Enter. IsModifiedState(true) has already enabled Apply unless a
			// refresh is running, so Enter always saves outside a refresh.
			if(e.KeyChar == 13 && btnApply.Enabled == true)
			{
				if (m_IsNew == true)
					NewOne();
				else
					ApplyDataSet();
			}
		}

		/// <summary>
		/// Handle the KeyPress event of the RadioButton. 
		/// When user press the key <enter> record will be apply.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is KeyPressEventArgs.</param>
		/// <returns>none.</returns>
		private void radio_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ctlKeyPressEnterApply(e);
		}

		/// <summary>
		/// Handle the Click event of the button btnReset. 
		/// Reset the value currently exist in the database.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// For an unsaved item, Reset abandons it. Clearing the flag keeps ConfirmApply from
			// prompting if the form closes afterwards.
			if (m_IsNew == true)
			{
				m_bIsModified = false;
				// When the node has no parent, this clears the selection and the node stays in the
				// tree.
				treeView.SelectedNode = m_inTreeNode.Parent;
				if (m_inTreeNode.Parent != null)
				{
					m_inTreeNode.Remove();
				}
			}
			else
				RefreshConfiguration();
		}
		/// <summary>
		/// Handle the Click event of the button btnApply. 
		/// Apply the change.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is EventArgs.</param>
		/// <returns>none.</returns>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if(m_IsNew == true)
				NewOne();
			else
				ApplyDataSet();
		}

		/// <summary>
		/// First configuration used to create or display the exist item.
		/// </summary>
		/// <returns>none.</returns>
		private void InitialConfiguration()
		{
			m_bRefreshConfiguration = true;
			// A node with a parent gets a name from UIclass.UniqueName based on that parent; a
			// node without a parent gets the plain default.
			if (m_inTreeNode.Parent != null)
				txtName.Text = UIclass.UniqueName(m_inTreeNode.Parent, "NewSignal");
			else
				txtName.Text = "NewSignal";
			// Checking Sine runs its handler to enable the matching fields, while the refresh flag
			// keeps the form unmodified.
			radioSine.Checked = true;
			txtPosition.Text = "0";
			txtAmplitude.Text = "1";
			txtPeriod.Text = "1000";
			txtPhase.Text = "0";
			// The default ratio is one third.
			txtRatio.Text = "0.333333333333333";
			txtStep.Text = "3";

			m_bRefreshConfiguration = false;
			// Apply and Reset are enabled so the defaults can be saved without editing.
			// m_bIsModified stays false, so closing without edits does not prompt.
			btnApply.Enabled = true;
			btnReset.Enabled = true;
			m_bIsModified = false;
		}

		/// <summary>
		/// Set Focus in the form.
		/// </summary>
		/// <returns>none.</returns>
		public void Focus_txtName()
		{
			txtName.Focus();
		}

		/// <summary>
		/// Handle the FormClose event of form SimulationSignals.
		/// </summary>
		/// <param name="sender">The object which send this event.</param> 
		/// <param name="e">The parameter which format is FormClosedEventArgs.</param>
		/// <returns>none.</returns>
		private void FormSimulations_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(m_IsNew == true)
				ConfirmApply();
			// This second test is separate on purpose: a successful NewOne inside ConfirmApply
			// sets m_IsNew to false, so the node is kept only when the save went through. It is
			// removed after a failed save, a "No", or when nothing was modified.
			if (m_IsNew == true)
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
		/// Call closed event ask user apply or not when value changed.
		/// </summary>
		/// <returns>none.</returns>
		private void ConfirmApply()
		{
			// The prompt appears only after a user edit; loading values or defaults does not set
			// the flag.
			if(m_bIsModified == true)
			{
				string st, cap;
				st = "The data has been changed.\nDo you want to save the changes?";
				cap = "Confirm";

				if(MessageBox.Show(st, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if(m_IsNew == true)
						NewOne();
					else
						ApplyDataSet();
				}
			}
		}

		/// <summary>
		/// Verify parameters valid contraint.
		/// <returns>true/false.</returns>
		/// </summary>
		private bool CheckInputName()
		{
			if(txtName.Text.Length == 0)
			{
				string str, cap;
				str = "Can't update Simulation Signals '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\<empty>'. "
							+ "Value in field 'Name' is require.";
				cap = "Error";
				MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Disabled parameter fields are checked as well, so each one must hold text whatever
			// type is chosen. Text that is not a number passes this check and is rejected later by
			// Convert.
			if(txtPosition.Text.Length == 0 || txtAmplitude.Text.Length == 0 || txtPeriod.Text.Length == 0
				|| txtPhase.Text.Length == 0 || txtRatio.Text.Length == 0)
			{
				string str, cap;
				str = "Please enter a double value.";
				cap = "Error";
				MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if(txtStep.Text.Length == 0)
			{
				string str, cap;
				str = "Please enter an integer.";
				cap = "Error";
				MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Apply the changed in database.
		/// <returns>true/false.</returns>
		/// </summary>
		private bool ApplyDataSet()
		{
			try
			{
				if (CheckInputName() == false)
					return false;

				// Convert parses with the current culture. Text that is not a number throws
				// FormatException, which the catch below shows as a message.
				double dPosition = Convert.ToDouble(txtPosition.Text);
				double dAmplitude = Convert.ToDouble(txtAmplitude.Text);
				double dPeriod = Convert.ToDouble(txtPeriod.Text);
				double dPhase = Convert.ToDouble(txtPhase.Text);
				double dRatio = Convert.ToDouble(txtRatio.Text);
				int iStep = Convert.ToInt32(txtStep.Text);

				DataRow[] rowSelected;
				rowSelected = m_compMDB.dataSet.SimulationSignals.Select("ID = '" + m_ID.ToString() + "'");
				if (rowSelected.Length == 1)
				{
					Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow row = (Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow)rowSelected[0];
					for (int i = 0; i < m_compMDB.dataSet.SimulationSignals.Rows.Count; i++)
					{
						// A name only has to be unique among rows with the same ParentID. The
						// edited row itself is skipped. The comparison is case-sensitive.
						if ((m_compMDB.dataSet.SimulationSignals[i].ID != m_ID && m_compMDB.dataSet.SimulationSignals[i].ParentID == row.ParentID)
							&& (txtName.Text == m_compMDB.dataSet.SimulationSignals[i].Name))
						{
							string str, cap;
							str = "Can't update SimulationSignal '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. "
										+ "SimulationSignal with the name you specified already exists. "
										+ "Specify a different SimulationSignal name.";
							cap = "Error";
							MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}
					// BeginEdit and EndEdit apply all the field changes to the row together.
					row.BeginEdit();
					row.Name = txtName.Text;
					// This type mapping must stay the same as the one in RefreshConfiguration and
					// in NewOne.
					if (radioReadCount.Checked) 
						row.Type = 0;
					else if (radioWriteCount.Checked) 
						row.Type = 1;
					else if (radioRandom.Checked) 
						row.Type = 2;
					else if (radioRamp.Checked) 
						row.Type = 3;
					else if (radioSine.Checked) 
						row.Type = 4;
					else if (radioSquare.Checked) 
						row.Type = 5;
					else if (radioTriangle.Checked) 
						row.Type = 6;
					else if (radioStep.Checked) 
						row.Type = 7;
					else row.Type = 0;
					row.Position = dPosition;
					row.Amplitude = dAmplitude;
					row.Period = dPeriod;
					row.Phase = dPhase;
					row.Ratio = dRatio;
					row.NumSteps = iStep;
					row.EndEdit();

					// The ID sequence is updated only after the signal row was saved successfully.
					if (m_compMDB.UpdateData_SimulatoinSignals() == true)
					{
						m_compMDB.AddSequenceNum("$SimulationSignals");
						m_compMDB.UpdateData_IDSequences();
						IsModifiedState(false);
						// The selected node is renamed here, so it has to be the node this form
						// edits.
						treeView.SelectedNode.Text = txtName.Text;
						RefreshConfiguration();
					}
					else
					{
						string str, cap;
						str = "Failed to apply setting.";
						cap =  "Error";

						MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else
				{
					string str, cap;
					str = "Failed to apply setting. Can not get the information of database!";
					cap =  "Error";

					MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				string str, cap;
				str = ex.Message;
				cap = "Error";
				MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Append a new one configuration in database.
		/// <returns>true/false.</returns>
		/// </summary>
		private bool NewOne()
		{
			try
			{
				{
					if (CheckInputName() == false)
						return false;
					for (int i = 0; i < m_compMDB.dataSet.SimulationSignals.Rows.Count; i++)
					{
						// Here the name is checked against every signal, whatever its parent, not
						// only against siblings.
						if( txtName.Text == m_compMDB.dataSet.SimulationSignals[i].Name)
						{
							string str, cap;
							str = "Can't insert SimulationSignal '\\\\" + treeView.SelectedNode.Parent.FullPath + "\\" + txtName.Text + "'. "
										+ "SimulationSignal with the name you specified already exists. "
										+ "Specify a different SimulationSignal name.";
							cap = "Error";
							MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}

					double dPosition = Convert.ToDouble(txtPosition.Text);
					double dAmplitude = Convert.ToDouble(txtAmplitude.Text);
					double dPeriod = Convert.ToDouble(txtPeriod.Text);
					double dPhase = Convert.ToDouble(txtPhase.Text);
					double dRatio = Convert.ToDouble(txtRatio.Text);
					int iStep = Convert.ToInt32(txtStep.Text);

					Ralmerio.CompOPC.DataSetOPC.IDSequencesDataTable dtIDSequence = m_compMDB.dataSet.IDSequences;
					Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable dtSimulationSignals = m_compMDB.dataSet.SimulationSignals;

					Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow row = dtSimulationSignals.NewSimulationSignalsRow();
					row.BeginEdit();

					row.Name = txtName.Text;
					if (radioReadCount.Checked) 
						row.Type = 0;
					else if (radioWriteCount.Checked) 
						row.Type = 1;
					else if (radioRandom.Checked) 
						row.Type = 2;
					else if (radioRamp.Checked) 
						row.Type = 3;
					else if (radioSine.Checked) 
						row.Type = 4;
					else if (radioSquare.Checked) 
						row.Type = 5;
					else if (radioTriangle.Checked) 
						row.Type = 6;
					else if (radioStep.Checked) 
						row.Type = 7;
					else row.Type = 0;
					row.Position = dPosition;
					row.Amplitude = dAmplitude;
					row.Period = dPeriod;
					row.Phase = dPhase;
					row.Ratio = dRatio;
					row.NumSteps = iStep;

					// FindBySeqName returns null when there is no such counter row; the
					// NullReferenceException that follows ends in the catch below. For example, a
					// counter of 42 gives the new row ID 42 and leaves the counter at 43.
					Ralmerio.CompOPC.DataSetOPC.IDSequencesRow rowIDSeqName = dtIDSequence.FindBySeqName("SimulationSignals");
					row.ID = rowIDSeqName.ID;
					rowIDSeqName.ID++;

					// Every new signal gets ParentID 1, whichever tree node was selected.
					row.ParentID = 1;

					Ralmerio.CompOPC.DataSetOPC.IDSequencesRow rowIDSeq = dtIDSequence.FindBySeqName("$SimulationSignals");
					row.Sequence = rowIDSeq.ID;
					rowIDSeq.ID++;
				
					// The ID counters are written out before the signal row is added and saved. If
					// the signal save then fails, the counters stay advanced and those numbers are
					// not handed out again.
					m_compMDB.UpdateData_IDSequences();

					row.EndEdit();
					dtSimulationSignals.AddSimulationSignalsRow(row);
					// On failure the row is taken out of the DataSet table and the message is shown.
					if (m_compMDB.UpdateData_SimulatoinSignals() == true)
					{
						IsModifiedState(false);
						m_ID = row.ID;
						m_inTreeNode.Text = txtName.Text;
						m_inTreeNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
						m_inTreeNode.ImageIndex = (int)ImgList_TreeView.Simulation;
						m_inTreeNode.SelectedImageIndex = (int)ImgList_TreeView.Simulation;
						// The node's Tag carries the database ID of the saved row.
						m_inTreeNode.Tag = m_ID;
						// From now on Apply goes through ApplyDataSet, and closing the form no
						// longer removes this node.
						m_IsNew = false;
						RefreshConfiguration();
						// UpdateRibbon is raised only after a new signal was saved.
						if (UpdateRibbon != null)
							UpdateRibbon();
					}
					else
					{
						dtSimulationSignals.RemoveSimulationSignalsRow(row);
						string str, cap;
						str = "Failed to add new simulation signal.";
						cap =  "Error";

						MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				string str, cap;
				str = ex.Message;
				cap = "Exception";
				MessageBox.Show(str, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Creates a signal from a comma-separated line without using a form or the tree. Every
		/// failure returns false with no message: too few fields, a duplicate name in any parent, a
		/// parse error, a missing counter row or a failed save.
		/// </summary>
		public static bool NewOneByString(string strParameters, ref Ralmerio.CompOPC.CompMDB compMDB)
		{
			try
			{
                // The fields in order are: site ID, name, type, amplitude, number of steps,
                // period, phase, position, ratio. Fields after the ninth are ignored, and no field
                // may contain a comma. For example, "1,Sig1,T,2,3,1000,0,5,0.5" gives amplitude 2,
                // 3 steps, period 1000, phase 0, position 5 and ratio 0.5, with T as the type
                // text.
                string[] sFields = strParameters.Split(',');
                if (sFields.Length <  9)
					return false;

				string sSiteID = sFields[0];
				string sName = sFields[1];
				string sType = sFields[2];
				string sAmplitude = sFields[3];
				string sNumSteps = sFields[4];
				string sPeriod = sFields[5];
				string sPhase = sFields[6];
				string sPosition = sFields[7];
				string sRatio = sFields[8];

				for (int i = 0; i < compMDB.dataSet.SimulationSignals.Rows.Count; i++)
				{
					if (sName == compMDB.dataSet.SimulationSignals[i].Name)
					{
						return false;
					}
				}

				double dPosition = Convert.ToDouble(sPosition);
				double dAmplitude = Convert.ToDouble(sAmplitude);
				double dPeriod = Convert.ToDouble(sPeriod);
				double dPhase = Convert.ToDouble(sPhase);
				double dRatio = Convert.ToDouble(sRatio);
				int iStep = Convert.ToInt32(sNumSteps);

				Ralmerio.CompOPC.DataSetOPC.IDSequencesDataTable dtIDSequence = compMDB.dataSet.IDSequences;
				Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable dtSimulationSignals = compMDB.dataSet.SimulationSignals;

				Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow row = dtSimulationSignals.NewSimulationSignalsRow();
				row.BeginEdit();

				row.Name = sName;
				// The type text is converted by GetIndex_SimulationType instead of the radio
				// mapping used by the form.
				row.Type = Ralmerio.CompOPC.CompMDB.GetIndex_SimulationType(sType);
				row.Position = dPosition;
				row.Amplitude = dAmplitude;
				row.Period = dPeriod;
				row.Phase = dPhase;
				row.Ratio = dRatio;
				row.NumSteps = iStep;

				Ralmerio.CompOPC.DataSetOPC.IDSequencesRow rowIDSeqName = dtIDSequence.FindBySeqName("SimulationSignals");
				row.ID = rowIDSeqName.ID;
				rowIDSeqName.ID++;

				row.ParentID = 1;

				Ralmerio.CompOPC.DataSetOPC.IDSequencesRow rowIDSeq = dtIDSequence.FindBySeqName("$SimulationSignals");
				row.Sequence = rowIDSeq.ID;
				rowIDSeq.ID++;

				compMDB.UpdateData_IDSequences();

				row.EndEdit();
				dtSimulationSignals.AddSimulationSignalsRow(row);
				if (compMDB.UpdateData_SimulatoinSignals()  == false)
					return false;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Set property of ImageIcon of each control.
		/// </summary>
		/// <returns>none.</returns>
		private void SetupIcons()
		{
			pictureBox1.Image = new Bitmap(Properties.Resources.p32_simulation);
		}
		private void FormSimulations_Load(object sender, System.EventArgs e)
		{
			SetupIcons();

            try
            {
                // A new item gets defaults; an existing one is loaded from the DataSet. An
                // exception is shown and the form stays open.
                if (m_IsNew)
                    InitialConfiguration();
                else
                    RefreshConfiguration();
            }
			catch(Exception ex)
			{
				string st, cap;
				st = ex.Message;
				cap = "Exception";
				MessageBox.Show(st, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}			
		}
	}
}
