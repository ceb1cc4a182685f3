namespace IxviRa
{
    partial class FormAlarmLimit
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
            this.gbxLimit = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labUpdateRate = new System.Windows.Forms.Label();
            this.numUD_UpdateRate = new System.Windows.Forms.NumericUpDown();
            this.labDeadband = new System.Windows.Forms.Label();
            this.txtDeadband = new System.Windows.Forms.TextBox();
            this.labEnable = new System.Windows.Forms.Label();
            this.labLimitValue = new System.Windows.Forms.Label();
            this.labMessageBody = new System.Windows.Forms.Label();
            this.labSeverity = new System.Windows.Forms.Label();
            this.labAck = new System.Windows.Forms.Label();
            this.chbxHiHiEnable = new System.Windows.Forms.CheckBox();
            this.txtHiHiValue = new System.Windows.Forms.TextBox();
            this.txtHiHiMessage = new System.Windows.Forms.TextBox();
            this.numUD_HiHiSeverity = new System.Windows.Forms.NumericUpDown();
            this.chbxHiHiAck = new System.Windows.Forms.CheckBox();
            this.chbxHiEnable = new System.Windows.Forms.CheckBox();
            this.txtHiValue = new System.Windows.Forms.TextBox();
            this.txtHiMessage = new System.Windows.Forms.TextBox();
            this.numUD_HiSeverity = new System.Windows.Forms.NumericUpDown();
            this.chbxHiAck = new System.Windows.Forms.CheckBox();
            this.chbxLoEnable = new System.Windows.Forms.CheckBox();
            this.txtLoValue = new System.Windows.Forms.TextBox();
            this.txtLoMessage = new System.Windows.Forms.TextBox();
            this.numUD_LoSeverity = new System.Windows.Forms.NumericUpDown();
            this.chbxLoAck = new System.Windows.Forms.CheckBox();
            this.chbxLoLoEnable = new System.Windows.Forms.CheckBox();
            this.txtLoLoValue = new System.Windows.Forms.TextBox();
            this.txtLoLoMessage = new System.Windows.Forms.TextBox();
            this.numUD_LoLoSeverity = new System.Windows.Forms.NumericUpDown();
            this.chbxLoLoAck = new System.Windows.Forms.CheckBox();
            this.chbxReturnNormal = new System.Windows.Forms.CheckBox();
            this.txtReturnNormal = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UpdateRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HiHiSeverity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HiSeverity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoSeverity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoLoSeverity)).BeginInit();
            this.gbxLimit.SuspendLayout();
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
            // gbxLimit
            // 
            this.gbxLimit.Controls.Add(this.labEnable);
            this.gbxLimit.Controls.Add(this.labLimitValue);
            this.gbxLimit.Controls.Add(this.labMessageBody);
            this.gbxLimit.Controls.Add(this.labSeverity);
            this.gbxLimit.Controls.Add(this.labAck);
            this.gbxLimit.Controls.Add(this.chbxHiHiEnable);
            this.gbxLimit.Controls.Add(this.txtHiHiValue);
            this.gbxLimit.Controls.Add(this.txtHiHiMessage);
            this.gbxLimit.Controls.Add(this.numUD_HiHiSeverity);
            this.gbxLimit.Controls.Add(this.chbxHiHiAck);
            this.gbxLimit.Controls.Add(this.chbxHiEnable);
            this.gbxLimit.Controls.Add(this.txtHiValue);
            this.gbxLimit.Controls.Add(this.txtHiMessage);
            this.gbxLimit.Controls.Add(this.numUD_HiSeverity);
            this.gbxLimit.Controls.Add(this.chbxHiAck);
            this.gbxLimit.Controls.Add(this.chbxLoEnable);
            this.gbxLimit.Controls.Add(this.txtLoValue);
            this.gbxLimit.Controls.Add(this.txtLoMessage);
            this.gbxLimit.Controls.Add(this.numUD_LoSeverity);
            this.gbxLimit.Controls.Add(this.chbxLoAck);
            this.gbxLimit.Controls.Add(this.chbxLoLoEnable);
            this.gbxLimit.Controls.Add(this.txtLoLoValue);
            this.gbxLimit.Controls.Add(this.txtLoLoMessage);
            this.gbxLimit.Controls.Add(this.numUD_LoLoSeverity);
            this.gbxLimit.Controls.Add(this.chbxLoLoAck);
            this.gbxLimit.Controls.Add(this.chbxReturnNormal);
            this.gbxLimit.Controls.Add(this.txtReturnNormal);
            this.gbxLimit.Location = new System.Drawing.Point(15, 95);
            this.gbxLimit.Name = "gbxLimit";
            this.gbxLimit.Size = new System.Drawing.Size(533, 190);
            this.gbxLimit.TabIndex = 63;
            this.gbxLimit.TabStop = false;
            this.gbxLimit.Text = "Limit alarm definition";
            // 
            // labUpdateRate
            // 
            this.labUpdateRate.AutoSize = true;
            this.labUpdateRate.Location = new System.Drawing.Point(13, 69);
            this.labUpdateRate.Name = "labUpdateRate";
            this.labUpdateRate.Size = new System.Drawing.Size(82, 12);
            this.labUpdateRate.TabIndex = 1;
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
            this.numUD_UpdateRate.TabIndex = 2;
            this.numUD_UpdateRate.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUD_UpdateRate.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_UpdateRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labDeadband
            // 
            this.labDeadband.AutoSize = true;
            this.labDeadband.Location = new System.Drawing.Point(236, 69);
            this.labDeadband.Name = "labDeadband";
            this.labDeadband.Size = new System.Drawing.Size(54, 12);
            this.labDeadband.TabIndex = 3;
            this.labDeadband.Text = "Deadband:";
            // 
            // txtDeadband
            // 
            this.txtDeadband.Location = new System.Drawing.Point(296, 67);
            this.txtDeadband.MaxLength = 50;
            this.txtDeadband.Name = "txtDeadband";
            this.txtDeadband.Size = new System.Drawing.Size(80, 22);
            this.txtDeadband.TabIndex = 4;
            this.txtDeadband.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDeadband.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labEnable
            // 
            this.labEnable.AutoSize = true;
            this.labEnable.Location = new System.Drawing.Point(6, 20);
            this.labEnable.Name = "labEnable";
            this.labEnable.Size = new System.Drawing.Size(41, 12);
            this.labEnable.TabIndex = 5;
            this.labEnable.Text = "Enable:";
            // 
            // labLimitValue
            // 
            this.labLimitValue.AutoSize = true;
            this.labLimitValue.Location = new System.Drawing.Point(80, 20);
            this.labLimitValue.Name = "labLimitValue";
            this.labLimitValue.Size = new System.Drawing.Size(35, 12);
            this.labLimitValue.TabIndex = 6;
            this.labLimitValue.Text = "Value:";
            // 
            // labMessageBody
            // 
            this.labMessageBody.AutoSize = true;
            this.labMessageBody.Location = new System.Drawing.Point(170, 20);
            this.labMessageBody.Name = "labMessageBody";
            this.labMessageBody.Size = new System.Drawing.Size(74, 12);
            this.labMessageBody.TabIndex = 7;
            this.labMessageBody.Text = "Message body:";
            // 
            // labSeverity
            // 
            this.labSeverity.AutoSize = true;
            this.labSeverity.Location = new System.Drawing.Point(340, 20);
            this.labSeverity.Name = "labSeverity";
            this.labSeverity.Size = new System.Drawing.Size(46, 12);
            this.labSeverity.TabIndex = 8;
            this.labSeverity.Text = "Severity:";
            // 
            // labAck
            // 
            this.labAck.AutoSize = true;
            this.labAck.Location = new System.Drawing.Point(418, 20);
            this.labAck.Name = "labAck";
            this.labAck.Size = new System.Drawing.Size(55, 12);
            this.labAck.TabIndex = 9;
            this.labAck.Text = "Req. Ack.:";
            // 
            // chbxHiHiEnable
            // 
            this.chbxHiHiEnable.AutoSize = true;
            this.chbxHiHiEnable.Location = new System.Drawing.Point(6, 43);
            this.chbxHiHiEnable.Name = "chbxHiHiEnable";
            this.chbxHiHiEnable.Size = new System.Drawing.Size(50, 16);
            this.chbxHiHiEnable.TabIndex = 10;
            this.chbxHiHiEnable.Text = "HiHi";
            this.chbxHiHiEnable.UseVisualStyleBackColor = true;
            this.chbxHiHiEnable.CheckedChanged += new System.EventHandler(this.chbxLimitEnable_CheckedChanged);
            this.chbxHiHiEnable.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // txtHiHiValue
            // 
            this.txtHiHiValue.Location = new System.Drawing.Point(80, 40);
            this.txtHiHiValue.MaxLength = 50;
            this.txtHiHiValue.Name = "txtHiHiValue";
            this.txtHiHiValue.Size = new System.Drawing.Size(80, 22);
            this.txtHiHiValue.TabIndex = 11;
            this.txtHiHiValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHiHiValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtHiHiMessage
            // 
            this.txtHiHiMessage.Location = new System.Drawing.Point(170, 40);
            this.txtHiHiMessage.MaxLength = 50;
            this.txtHiHiMessage.Name = "txtHiHiMessage";
            this.txtHiHiMessage.Size = new System.Drawing.Size(160, 22);
            this.txtHiHiMessage.TabIndex = 12;
            this.txtHiHiMessage.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHiHiMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_HiHiSeverity
            // 
            this.numUD_HiHiSeverity.Location = new System.Drawing.Point(340, 40);
            this.numUD_HiHiSeverity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_HiHiSeverity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_HiHiSeverity.Name = "numUD_HiHiSeverity";
            this.numUD_HiHiSeverity.Size = new System.Drawing.Size(63, 22);
            this.numUD_HiHiSeverity.TabIndex = 13;
            this.numUD_HiHiSeverity.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_HiHiSeverity.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_HiHiSeverity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxHiHiAck
            // 
            this.chbxHiHiAck.AutoSize = true;
            this.chbxHiHiAck.Location = new System.Drawing.Point(423, 43);
            this.chbxHiHiAck.Name = "chbxHiHiAck";
            this.chbxHiHiAck.Size = new System.Drawing.Size(33, 16);
            this.chbxHiHiAck.TabIndex = 14;
            this.chbxHiHiAck.Text = "   ";
            this.chbxHiHiAck.UseVisualStyleBackColor = true;
            this.chbxHiHiAck.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // chbxHiEnable
            // 
            this.chbxHiEnable.AutoSize = true;
            this.chbxHiEnable.Location = new System.Drawing.Point(6, 71);
            this.chbxHiEnable.Name = "chbxHiEnable";
            this.chbxHiEnable.Size = new System.Drawing.Size(50, 16);
            this.chbxHiEnable.TabIndex = 15;
            this.chbxHiEnable.Text = "Hi";
            this.chbxHiEnable.UseVisualStyleBackColor = true;
            this.chbxHiEnable.CheckedChanged += new System.EventHandler(this.chbxLimitEnable_CheckedChanged);
            this.chbxHiEnable.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // txtHiValue
            // 
            this.txtHiValue.Location = new System.Drawing.Point(80, 68);
            this.txtHiValue.MaxLength = 50;
            this.txtHiValue.Name = "txtHiValue";
            this.txtHiValue.Size = new System.Drawing.Size(80, 22);
            this.txtHiValue.TabIndex = 16;
            this.txtHiValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHiValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtHiMessage
            // 
            this.txtHiMessage.Location = new System.Drawing.Point(170, 68);
            this.txtHiMessage.MaxLength = 50;
            this.txtHiMessage.Name = "txtHiMessage";
            this.txtHiMessage.Size = new System.Drawing.Size(160, 22);
            this.txtHiMessage.TabIndex = 17;
            this.txtHiMessage.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtHiMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_HiSeverity
            // 
            this.numUD_HiSeverity.Location = new System.Drawing.Point(340, 68);
            this.numUD_HiSeverity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_HiSeverity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_HiSeverity.Name = "numUD_HiSeverity";
            this.numUD_HiSeverity.Size = new System.Drawing.Size(63, 22);
            this.numUD_HiSeverity.TabIndex = 18;
            this.numUD_HiSeverity.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_HiSeverity.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_HiSeverity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxHiAck
            // 
            this.chbxHiAck.AutoSize = true;
            this.chbxHiAck.Location = new System.Drawing.Point(423, 71);
            this.chbxHiAck.Name = "chbxHiAck";
            this.chbxHiAck.Size = new System.Drawing.Size(33, 16);
            this.chbxHiAck.TabIndex = 19;
            this.chbxHiAck.Text = "   ";
            this.chbxHiAck.UseVisualStyleBackColor = true;
            this.chbxHiAck.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // chbxLoEnable
            // 
            this.chbxLoEnable.AutoSize = true;
            this.chbxLoEnable.Location = new System.Drawing.Point(6, 99);
            this.chbxLoEnable.Name = "chbxLoEnable";
            this.chbxLoEnable.Size = new System.Drawing.Size(50, 16);
            this.chbxLoEnable.TabIndex = 20;
            this.chbxLoEnable.Text = "Lo";
            this.chbxLoEnable.UseVisualStyleBackColor = true;
            this.chbxLoEnable.CheckedChanged += new System.EventHandler(this.chbxLimitEnable_CheckedChanged);
            this.chbxLoEnable.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // txtLoValue
            // 
            this.txtLoValue.Location = new System.Drawing.Point(80, 96);
            this.txtLoValue.MaxLength = 50;
            this.txtLoValue.Name = "txtLoValue";
            this.txtLoValue.Size = new System.Drawing.Size(80, 22);
            this.txtLoValue.TabIndex = 21;
            this.txtLoValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLoValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLoMessage
            // 
            this.txtLoMessage.Location = new System.Drawing.Point(170, 96);
            this.txtLoMessage.MaxLength = 50;
            this.txtLoMessage.Name = "txtLoMessage";
            this.txtLoMessage.Size = new System.Drawing.Size(160, 22);
            this.txtLoMessage.TabIndex = 22;
            this.txtLoMessage.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLoMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_LoSeverity
            // 
            this.numUD_LoSeverity.Location = new System.Drawing.Point(340, 96);
            this.numUD_LoSeverity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_LoSeverity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_LoSeverity.Name = "numUD_LoSeverity";
            this.numUD_LoSeverity.Size = new System.Drawing.Size(63, 22);
            this.numUD_LoSeverity.TabIndex = 23;
            this.numUD_LoSeverity.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_LoSeverity.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_LoSeverity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxLoAck
            // 
            this.chbxLoAck.AutoSize = true;
            this.chbxLoAck.Location = new System.Drawing.Point(423, 99);
            this.chbxLoAck.Name = "chbxLoAck";
            this.chbxLoAck.Size = new System.Drawing.Size(33, 16);
            this.chbxLoAck.TabIndex = 24;
            this.chbxLoAck.Text = "   ";
            this.chbxLoAck.UseVisualStyleBackColor = true;
            this.chbxLoAck.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // chbxLoLoEnable
            // 
            this.chbxLoLoEnable.AutoSize = true;
            this.chbxLoLoEnable.Location = new System.Drawing.Point(6, 127);
            this.chbxLoLoEnable.Name = "chbxLoLoEnable";
            this.chbxLoLoEnable.Size = new System.Drawing.Size(50, 16);
            this.chbxLoLoEnable.TabIndex = 25;
            this.chbxLoLoEnable.Text = "LoLo";
            this.chbxLoLoEnable.UseVisualStyleBackColor = true;
            this.chbxLoLoEnable.CheckedChanged += new System.EventHandler(this.chbxLimitEnable_CheckedChanged);
            this.chbxLoLoEnable.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // txtLoLoValue
            // 
            this.txtLoLoValue.Location = new System.Drawing.Point(80, 124);
            this.txtLoLoValue.MaxLength = 50;
            this.txtLoLoValue.Name = "txtLoLoValue";
            this.txtLoLoValue.Size = new System.Drawing.Size(80, 22);
            this.txtLoLoValue.TabIndex = 26;
            this.txtLoLoValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLoLoValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLoLoMessage
            // 
            this.txtLoLoMessage.Location = new System.Drawing.Point(170, 124);
            this.txtLoLoMessage.MaxLength = 50;
            this.txtLoLoMessage.Name = "txtLoLoMessage";
            this.txtLoLoMessage.Size = new System.Drawing.Size(160, 22);
            this.txtLoLoMessage.TabIndex = 27;
            this.txtLoLoMessage.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtLoLoMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_LoLoSeverity
            // 
            this.numUD_LoLoSeverity.Location = new System.Drawing.Point(340, 124);
            this.numUD_LoLoSeverity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_LoLoSeverity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_LoLoSeverity.Name = "numUD_LoLoSeverity";
            this.numUD_LoLoSeverity.Size = new System.Drawing.Size(63, 22);
            this.numUD_LoLoSeverity.TabIndex = 28;
            this.numUD_LoLoSeverity.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_LoLoSeverity.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_LoLoSeverity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxLoLoAck
            // 
            this.chbxLoLoAck.AutoSize = true;
            this.chbxLoLoAck.Location = new System.Drawing.Point(423, 127);
            this.chbxLoLoAck.Name = "chbxLoLoAck";
            this.chbxLoLoAck.Size = new System.Drawing.Size(33, 16);
            this.chbxLoLoAck.TabIndex = 29;
            this.chbxLoLoAck.Text = "   ";
            this.chbxLoLoAck.UseVisualStyleBackColor = true;
            this.chbxLoLoAck.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // chbxReturnNormal
            // 
            this.chbxReturnNormal.AutoSize = true;
            this.chbxReturnNormal.Location = new System.Drawing.Point(6, 160);
            this.chbxReturnNormal.Name = "chbxReturnNormal";
            this.chbxReturnNormal.Size = new System.Drawing.Size(107, 16);
            this.chbxReturnNormal.TabIndex = 30;
            this.chbxReturnNormal.Text = "Return to normal:";
            this.chbxReturnNormal.UseVisualStyleBackColor = true;
            this.chbxReturnNormal.CheckedChanged += new System.EventHandler(this.chbxReturnNormal_CheckedChanged);
            this.chbxReturnNormal.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // txtReturnNormal
            // 
            this.txtReturnNormal.Location = new System.Drawing.Point(170, 157);
            this.txtReturnNormal.MaxLength = 50;
            this.txtReturnNormal.Name = "txtReturnNormal";
            this.txtReturnNormal.Size = new System.Drawing.Size(160, 22);
            this.txtReturnNormal.TabIndex = 31;
            this.txtReturnNormal.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtReturnNormal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 58;
            this.pictureBox1.TabStop = false;
            // 
            // FormAlarmLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(568, 396);
            this.Controls.Add(this.gbxLimit);
            this.Controls.Add(this.txtDeadband);
            this.Controls.Add(this.labDeadband);
            this.Controls.Add(this.numUD_UpdateRate);
            this.Controls.Add(this.labUpdateRate);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAlarmLimit";
            this.Text = "FormAlarmLimit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAlarmLimit_FormClosed);
            this.Load += new System.EventHandler(this.FormAlarmLimit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UpdateRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HiHiSeverity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HiSeverity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoSeverity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoLoSeverity)).EndInit();
            this.gbxLimit.ResumeLayout(false);
            this.gbxLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox gbxLimit;
        private System.Windows.Forms.Label labUpdateRate;
        private System.Windows.Forms.NumericUpDown numUD_UpdateRate;
        private System.Windows.Forms.Label labDeadband;
        private System.Windows.Forms.TextBox txtDeadband;
        private System.Windows.Forms.Label labEnable;
        private System.Windows.Forms.Label labLimitValue;
        private System.Windows.Forms.Label labMessageBody;
        private System.Windows.Forms.Label labSeverity;
        private System.Windows.Forms.Label labAck;
        private System.Windows.Forms.CheckBox chbxHiHiEnable;
        private System.Windows.Forms.TextBox txtHiHiValue;
        private System.Windows.Forms.TextBox txtHiHiMessage;
        private System.Windows.Forms.NumericUpDown numUD_HiHiSeverity;
        private System.Windows.Forms.CheckBox chbxHiHiAck;
        private System.Windows.Forms.CheckBox chbxHiEnable;
        private System.Windows.Forms.TextBox txtHiValue;
        private System.Windows.Forms.TextBox txtHiMessage;
        private System.Windows.Forms.NumericUpDown numUD_HiSeverity;
        private System.Windows.Forms.CheckBox chbxHiAck;
        private System.Windows.Forms.CheckBox chbxLoEnable;
        private System.Windows.Forms.TextBox txtLoValue;
        private System.Windows.Forms.TextBox txtLoMessage;
        private System.Windows.Forms.NumericUpDown numUD_LoSeverity;
        private System.Windows.Forms.CheckBox chbxLoAck;
        private System.Windows.Forms.CheckBox chbxLoLoEnable;
        private System.Windows.Forms.TextBox txtLoLoValue;
        private System.Windows.Forms.TextBox txtLoLoMessage;
        private System.Windows.Forms.NumericUpDown numUD_LoLoSeverity;
        private System.Windows.Forms.CheckBox chbxLoLoAck;
        private System.Windows.Forms.CheckBox chbxReturnNormal;
        private System.Windows.Forms.TextBox txtReturnNormal;
    }
}
