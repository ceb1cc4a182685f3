namespace IxviRa
{
    partial class FormAlarmDigital
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labUpdateRate = new System.Windows.Forms.Label();
            this.numUD_UpdateRate = new System.Windows.Forms.NumericUpDown();
            this.gbxDigital = new System.Windows.Forms.GroupBox();
            this.panelDigital = new System.Windows.Forms.Panel();
            this.labValue = new System.Windows.Forms.Label();
            this.cbxValue = new System.Windows.Forms.ComboBox();
            this.txtReturnNormal = new System.Windows.Forms.TextBox();
            this.numUD_Severity = new System.Windows.Forms.NumericUpDown();
            this.txtMessageBody = new System.Windows.Forms.TextBox();
            this.chbxReturnNormal = new System.Windows.Forms.CheckBox();
            this.labMessageBody = new System.Windows.Forms.Label();
            this.chbxAck = new System.Windows.Forms.CheckBox();
            this.labSeverity = new System.Windows.Forms.Label();
            this.labAck = new System.Windows.Forms.Label();
            this.chbxEnable = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UpdateRate)).BeginInit();
            this.gbxDigital.SuspendLayout();
            this.panelDigital.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Severity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labName
            // 
            labName.AutoSize = true;
            labName.Location = new System.Drawing.Point(56, 21);
            labName.Name = "labName";
            labName.Size = new System.Drawing.Size(35, 12);
            labName.TabIndex = 56;
            labName.Text = "Name:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 59;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 60;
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
            this.txtName.TabIndex = 57;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labUpdateRate
            // 
            this.labUpdateRate.AutoSize = true;
            this.labUpdateRate.Location = new System.Drawing.Point(13, 69);
            this.labUpdateRate.Name = "labUpdateRate";
            this.labUpdateRate.Size = new System.Drawing.Size(82, 12);
            this.labUpdateRate.TabIndex = 61;
            this.labUpdateRate.Text = "Update rate(ms):";
            // 
            // numUD_UpdateRate
            // 
            this.numUD_UpdateRate.Location = new System.Drawing.Point(110, 67);
            this.numUD_UpdateRate.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numUD_UpdateRate.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUD_UpdateRate.Name = "numUD_UpdateRate";
            this.numUD_UpdateRate.Size = new System.Drawing.Size(106, 22);
            this.numUD_UpdateRate.TabIndex = 62;
            this.numUD_UpdateRate.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUD_UpdateRate.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_UpdateRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // gbxDigital
            // 
            this.gbxDigital.Controls.Add(this.panelDigital);
            this.gbxDigital.Controls.Add(this.chbxEnable);
            this.gbxDigital.Location = new System.Drawing.Point(15, 95);
            this.gbxDigital.Name = "gbxDigital";
            this.gbxDigital.Size = new System.Drawing.Size(394, 152);
            this.gbxDigital.TabIndex = 63;
            this.gbxDigital.TabStop = false;
            this.gbxDigital.Text = "Digital alarm definition";
            // 
            // panelDigital
            // 
            this.panelDigital.Controls.Add(this.labValue);
            this.panelDigital.Controls.Add(this.cbxValue);
            this.panelDigital.Controls.Add(this.txtReturnNormal);
            this.panelDigital.Controls.Add(this.numUD_Severity);
            this.panelDigital.Controls.Add(this.txtMessageBody);
            this.panelDigital.Controls.Add(this.chbxReturnNormal);
            this.panelDigital.Controls.Add(this.labMessageBody);
            this.panelDigital.Controls.Add(this.chbxAck);
            this.panelDigital.Controls.Add(this.labSeverity);
            this.panelDigital.Controls.Add(this.labAck);
            this.panelDigital.Location = new System.Drawing.Point(3, 43);
            this.panelDigital.Name = "panelDigital";
            this.panelDigital.Size = new System.Drawing.Size(385, 103);
            this.panelDigital.TabIndex = 63;
            // 
            // labValue
            // 
            this.labValue.AutoSize = true;
            this.labValue.Location = new System.Drawing.Point(1, 6);
            this.labValue.Name = "labValue";
            this.labValue.Size = new System.Drawing.Size(35, 12);
            this.labValue.TabIndex = 61;
            this.labValue.Text = "Value:";
            // 
            // cbxValue
            // 
            this.cbxValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValue.FormattingEnabled = true;
            this.cbxValue.Location = new System.Drawing.Point(1, 31);
            this.cbxValue.Name = "cbxValue";
            this.cbxValue.Size = new System.Drawing.Size(107, 20);
            this.cbxValue.TabIndex = 62;
            this.cbxValue.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // txtReturnNormal
            // 
            this.txtReturnNormal.Location = new System.Drawing.Point(114, 71);
            this.txtReturnNormal.MaxLength = 50;
            this.txtReturnNormal.Name = "txtReturnNormal";
            this.txtReturnNormal.Size = new System.Drawing.Size(201, 22);
            this.txtReturnNormal.TabIndex = 57;
            this.txtReturnNormal.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtReturnNormal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_Severity
            // 
            this.numUD_Severity.Location = new System.Drawing.Point(252, 29);
            this.numUD_Severity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_Severity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Severity.Name = "numUD_Severity";
            this.numUD_Severity.Size = new System.Drawing.Size(63, 22);
            this.numUD_Severity.TabIndex = 62;
            this.numUD_Severity.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_Severity.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_Severity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // txtMessageBody
            // 
            this.txtMessageBody.Location = new System.Drawing.Point(114, 31);
            this.txtMessageBody.MaxLength = 50;
            this.txtMessageBody.Name = "txtMessageBody";
            this.txtMessageBody.Size = new System.Drawing.Size(128, 22);
            this.txtMessageBody.TabIndex = 57;
            this.txtMessageBody.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtMessageBody.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // chbxReturnNormal
            // 
            this.chbxReturnNormal.AutoSize = true;
            this.chbxReturnNormal.Location = new System.Drawing.Point(1, 73);
            this.chbxReturnNormal.Name = "chbxReturnNormal";
            this.chbxReturnNormal.Size = new System.Drawing.Size(107, 16);
            this.chbxReturnNormal.TabIndex = 0;
            this.chbxReturnNormal.Text = "Return to normal:";
            this.chbxReturnNormal.UseVisualStyleBackColor = true;
            this.chbxReturnNormal.CheckedChanged += new System.EventHandler(this.chbxReturnNormal_CheckedChanged);
            this.chbxReturnNormal.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // labMessageBody
            // 
            this.labMessageBody.AutoSize = true;
            this.labMessageBody.Location = new System.Drawing.Point(112, 6);
            this.labMessageBody.Name = "labMessageBody";
            this.labMessageBody.Size = new System.Drawing.Size(74, 12);
            this.labMessageBody.TabIndex = 61;
            this.labMessageBody.Text = "Message body:";
            // 
            // chbxAck
            // 
            this.chbxAck.AutoSize = true;
            this.chbxAck.Location = new System.Drawing.Point(330, 33);
            this.chbxAck.Name = "chbxAck";
            this.chbxAck.Size = new System.Drawing.Size(33, 16);
            this.chbxAck.TabIndex = 0;
            this.chbxAck.Text = "   ";
            this.chbxAck.UseVisualStyleBackColor = true;
            this.chbxAck.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // labSeverity
            // 
            this.labSeverity.AutoSize = true;
            this.labSeverity.Location = new System.Drawing.Point(250, 6);
            this.labSeverity.Name = "labSeverity";
            this.labSeverity.Size = new System.Drawing.Size(46, 12);
            this.labSeverity.TabIndex = 61;
            this.labSeverity.Text = "Severity:";
            // 
            // labAck
            // 
            this.labAck.AutoSize = true;
            this.labAck.Location = new System.Drawing.Point(328, 6);
            this.labAck.Name = "labAck";
            this.labAck.Size = new System.Drawing.Size(55, 12);
            this.labAck.TabIndex = 61;
            this.labAck.Text = "Req. Ack.:";
            // 
            // chbxEnable
            // 
            this.chbxEnable.AutoSize = true;
            this.chbxEnable.Location = new System.Drawing.Point(6, 21);
            this.chbxEnable.Name = "chbxEnable";
            this.chbxEnable.Size = new System.Drawing.Size(56, 16);
            this.chbxEnable.TabIndex = 0;
            this.chbxEnable.Text = "Enable";
            this.chbxEnable.UseVisualStyleBackColor = true;
            this.chbxEnable.CheckedChanged += new System.EventHandler(this.chbxEnable_CheckedChanged);
            this.chbxEnable.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 58;
            this.pictureBox1.TabStop = false;
            // 
            // FormAlarmDigital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(568, 396);
            this.Controls.Add(this.gbxDigital);
            this.Controls.Add(this.numUD_UpdateRate);
            this.Controls.Add(this.labUpdateRate);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAlarmDigital";
            this.Text = "FormAlarmDigital";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAlarmDigital_FormClosed);
            this.Load += new System.EventHandler(this.FormAlarmDigital_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UpdateRate)).EndInit();
            this.gbxDigital.ResumeLayout(false);
            this.gbxDigital.PerformLayout();
            this.panelDigital.ResumeLayout(false);
            this.panelDigital.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Severity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label labUpdateRate;
        private System.Windows.Forms.NumericUpDown numUD_UpdateRate;
        private System.Windows.Forms.GroupBox gbxDigital;
        private System.Windows.Forms.ComboBox cbxValue;
        private System.Windows.Forms.NumericUpDown numUD_Severity;
        private System.Windows.Forms.CheckBox chbxReturnNormal;
        private System.Windows.Forms.CheckBox chbxAck;
        private System.Windows.Forms.CheckBox chbxEnable;
        private System.Windows.Forms.Label labSeverity;
        private System.Windows.Forms.Label labMessageBody;
        private System.Windows.Forms.Label labValue;
        private System.Windows.Forms.TextBox txtMessageBody;
        private System.Windows.Forms.TextBox txtReturnNormal;
        private System.Windows.Forms.Label labAck;
        private System.Windows.Forms.Panel panelDigital;
    }
}
