namespace IxviRa
{
    partial class FormDevices
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.simulateCheckBox = new System.Windows.Forms.CheckBox();
            this.txtStationNo = new System.Windows.Forms.TextBox();
            this.txtReadTimeout = new System.Windows.Forms.TextBox();
            this.txtWriteTimeout = new System.Windows.Forms.TextBox();
            this.txtTimeoutsToSuspend = new System.Windows.Forms.TextBox();
            this.txtSuspendPeriod = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.settingGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label stationNoLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label readTimeoutLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label writeTimeoutLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label timeoutsToSuspendLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label suspendPeriodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label simulateLabel = new System.Windows.Forms.Label();
            this.settingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(56, 21);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(35, 12);
            nameLabel.TabIndex = 1;
            nameLabel.Text = "Name:";
            // 
            // stationNoLabel
            // 
            stationNoLabel.AutoSize = true;
            stationNoLabel.Location = new System.Drawing.Point(19, 27);
            stationNoLabel.Name = "stationNoLabel";
            stationNoLabel.Size = new System.Drawing.Size(61, 12);
            stationNoLabel.TabIndex = 5;
            stationNoLabel.Text = "Station No.:";
            // 
            // readTimeoutLabel
            // 
            readTimeoutLabel.AutoSize = true;
            readTimeoutLabel.Location = new System.Drawing.Point(19, 59);
            readTimeoutLabel.Name = "readTimeoutLabel";
            readTimeoutLabel.Size = new System.Drawing.Size(97, 12);
            readTimeoutLabel.TabIndex = 7;
            readTimeoutLabel.Text = "Read timeout (ms):";
            // 
            // writeTimeoutLabel
            // 
            writeTimeoutLabel.AutoSize = true;
            writeTimeoutLabel.Location = new System.Drawing.Point(19, 91);
            writeTimeoutLabel.Name = "writeTimeoutLabel";
            writeTimeoutLabel.Size = new System.Drawing.Size(98, 12);
            writeTimeoutLabel.TabIndex = 9;
            writeTimeoutLabel.Text = "Write timeout (ms):";
            // 
            // timeoutsToSuspendLabel
            // 
            timeoutsToSuspendLabel.AutoSize = true;
            timeoutsToSuspendLabel.Location = new System.Drawing.Point(19, 123);
            timeoutsToSuspendLabel.Name = "timeoutsToSuspendLabel";
            timeoutsToSuspendLabel.Size = new System.Drawing.Size(106, 12);
            timeoutsToSuspendLabel.TabIndex = 11;
            timeoutsToSuspendLabel.Text = "Timeouts to suspend:";
            // 
            // suspendPeriodLabel
            // 
            suspendPeriodLabel.AutoSize = true;
            suspendPeriodLabel.Location = new System.Drawing.Point(19, 155);
            suspendPeriodLabel.Name = "suspendPeriodLabel";
            suspendPeriodLabel.Size = new System.Drawing.Size(103, 12);
            suspendPeriodLabel.TabIndex = 13;
            suspendPeriodLabel.Text = "Suspend period (ms):";
            // 
            // simulateLabel
            // 
            simulateLabel.AutoSize = true;
            simulateLabel.Location = new System.Drawing.Point(34, 259);
            simulateLabel.Name = "simulateLabel";
            simulateLabel.Size = new System.Drawing.Size(78, 12);
            simulateLabel.TabIndex = 3;
            simulateLabel.Text = "Use Simulation:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 18);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 22);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // simulateCheckBox
            // 
            this.simulateCheckBox.Location = new System.Drawing.Point(138, 254);
            this.simulateCheckBox.Name = "simulateCheckBox";
            this.simulateCheckBox.Size = new System.Drawing.Size(104, 24);
            this.simulateCheckBox.TabIndex = 4;
            this.simulateCheckBox.CheckedChanged += new System.EventHandler(this.simulateCheckBox_CheckedChanged);
            this.simulateCheckBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // txtStationNo
            // 
            this.txtStationNo.Location = new System.Drawing.Point(140, 24);
            this.txtStationNo.MaxLength = 3;
            this.txtStationNo.Name = "txtStationNo";
            this.txtStationNo.Size = new System.Drawing.Size(100, 22);
            this.txtStationNo.TabIndex = 6;
            this.txtStationNo.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtStationNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtReadTimeout
            // 
            this.txtReadTimeout.Location = new System.Drawing.Point(140, 56);
            this.txtReadTimeout.MaxLength = 5;
            this.txtReadTimeout.Name = "txtReadTimeout";
            this.txtReadTimeout.Size = new System.Drawing.Size(100, 22);
            this.txtReadTimeout.TabIndex = 8;
            this.txtReadTimeout.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtReadTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtWriteTimeout
            // 
            this.txtWriteTimeout.Location = new System.Drawing.Point(140, 88);
            this.txtWriteTimeout.MaxLength = 5;
            this.txtWriteTimeout.Name = "txtWriteTimeout";
            this.txtWriteTimeout.Size = new System.Drawing.Size(100, 22);
            this.txtWriteTimeout.TabIndex = 10;
            this.txtWriteTimeout.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtWriteTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtTimeoutsToSuspend
            // 
            this.txtTimeoutsToSuspend.Location = new System.Drawing.Point(140, 120);
            this.txtTimeoutsToSuspend.MaxLength = 5;
            this.txtTimeoutsToSuspend.Name = "txtTimeoutsToSuspend";
            this.txtTimeoutsToSuspend.Size = new System.Drawing.Size(100, 22);
            this.txtTimeoutsToSuspend.TabIndex = 12;
            this.txtTimeoutsToSuspend.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtTimeoutsToSuspend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtSuspendPeriod
            // 
            this.txtSuspendPeriod.Location = new System.Drawing.Point(140, 152);
            this.txtSuspendPeriod.MaxLength = 5;
            this.txtSuspendPeriod.Name = "txtSuspendPeriod";
            this.txtSuspendPeriod.Size = new System.Drawing.Size(100, 22);
            this.txtSuspendPeriod.TabIndex = 14;
            this.txtSuspendPeriod.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtSuspendPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 20;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(stationNoLabel);
            this.settingGroupBox.Controls.Add(this.txtStationNo);
            this.settingGroupBox.Controls.Add(readTimeoutLabel);
            this.settingGroupBox.Controls.Add(this.txtReadTimeout);
            this.settingGroupBox.Controls.Add(writeTimeoutLabel);
            this.settingGroupBox.Controls.Add(this.txtWriteTimeout);
            this.settingGroupBox.Controls.Add(timeoutsToSuspendLabel);
            this.settingGroupBox.Controls.Add(this.txtTimeoutsToSuspend);
            this.settingGroupBox.Controls.Add(suspendPeriodLabel);
            this.settingGroupBox.Controls.Add(this.txtSuspendPeriod);
            this.settingGroupBox.Location = new System.Drawing.Point(15, 55);
            this.settingGroupBox.Name = "settingGroupBox";
            this.settingGroupBox.Size = new System.Drawing.Size(395, 189);
            this.settingGroupBox.TabIndex = 21;
            this.settingGroupBox.TabStop = false;
            this.settingGroupBox.Text = "Setting";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // FormDevices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(simulateLabel);
            this.Controls.Add(this.simulateCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDevices";
            this.ShowIcon = false;
            this.Text = "FormDevices";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDevices_FormClosed);
            this.Load += new System.EventHandler(this.FormDevices_Load);
            this.settingGroupBox.ResumeLayout(false);
            this.settingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox simulateCheckBox;
        private System.Windows.Forms.TextBox txtStationNo;
        private System.Windows.Forms.TextBox txtReadTimeout;
        private System.Windows.Forms.TextBox txtWriteTimeout;
        private System.Windows.Forms.TextBox txtTimeoutsToSuspend;
        private System.Windows.Forms.TextBox txtSuspendPeriod;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox settingGroupBox;
    }
}
