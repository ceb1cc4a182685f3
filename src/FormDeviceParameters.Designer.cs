namespace IxviRa
{
    partial class FormDeviceParameters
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
            this.gbxParameters = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labReadCoils = new System.Windows.Forms.Label();
            this.numUD_ReadCoils = new System.Windows.Forms.NumericUpDown();
            this.labReadInputs = new System.Windows.Forms.Label();
            this.numUD_ReadInputs = new System.Windows.Forms.NumericUpDown();
            this.labReadHolding = new System.Windows.Forms.Label();
            this.numUD_ReadHolding = new System.Windows.Forms.NumericUpDown();
            this.labReadInputRegisters = new System.Windows.Forms.Label();
            this.numUD_ReadInputRegisters = new System.Windows.Forms.NumericUpDown();
            this.labWriteCoils = new System.Windows.Forms.Label();
            this.numUD_WriteCoils = new System.Windows.Forms.NumericUpDown();
            this.labWriteRegisters = new System.Windows.Forms.Label();
            this.numUD_WriteRegisters = new System.Windows.Forms.NumericUpDown();
            this.chbxWordSwap = new System.Windows.Forms.CheckBox();
            this.chbxSwapBits = new System.Windows.Forms.CheckBox();
            System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadCoils)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadHolding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadInputRegisters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_WriteCoils)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_WriteRegisters)).BeginInit();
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
            // gbxParameters
            // 
            this.gbxParameters.Controls.Add(this.labReadCoils);
            this.gbxParameters.Controls.Add(this.numUD_ReadCoils);
            this.gbxParameters.Controls.Add(this.labReadInputs);
            this.gbxParameters.Controls.Add(this.numUD_ReadInputs);
            this.gbxParameters.Controls.Add(this.labReadHolding);
            this.gbxParameters.Controls.Add(this.numUD_ReadHolding);
            this.gbxParameters.Controls.Add(this.labReadInputRegisters);
            this.gbxParameters.Controls.Add(this.numUD_ReadInputRegisters);
            this.gbxParameters.Controls.Add(this.labWriteCoils);
            this.gbxParameters.Controls.Add(this.numUD_WriteCoils);
            this.gbxParameters.Controls.Add(this.labWriteRegisters);
            this.gbxParameters.Controls.Add(this.numUD_WriteRegisters);
            this.gbxParameters.Controls.Add(this.chbxWordSwap);
            this.gbxParameters.Controls.Add(this.chbxSwapBits);
            this.gbxParameters.Location = new System.Drawing.Point(15, 55);
            this.gbxParameters.Name = "gbxParameters";
            this.gbxParameters.Size = new System.Drawing.Size(395, 226);
            this.gbxParameters.TabIndex = 63;
            this.gbxParameters.TabStop = false;
            this.gbxParameters.Text = "Device parameters";
            // 
            // labReadCoils
            // 
            this.labReadCoils.AutoSize = true;
            this.labReadCoils.Location = new System.Drawing.Point(16, 27);
            this.labReadCoils.Name = "labReadCoils";
            this.labReadCoils.Size = new System.Drawing.Size(150, 12);
            this.labReadCoils.TabIndex = 1;
            this.labReadCoils.Text = "Read 0xxxx max (coils):";
            // 
            // numUD_ReadCoils
            // 
            this.numUD_ReadCoils.Location = new System.Drawing.Point(200, 24);
            this.numUD_ReadCoils.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numUD_ReadCoils.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadCoils.Name = "numUD_ReadCoils";
            this.numUD_ReadCoils.Size = new System.Drawing.Size(80, 22);
            this.numUD_ReadCoils.TabIndex = 2;
            this.numUD_ReadCoils.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numUD_ReadCoils.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_ReadCoils.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labReadInputs
            // 
            this.labReadInputs.AutoSize = true;
            this.labReadInputs.Location = new System.Drawing.Point(16, 55);
            this.labReadInputs.Name = "labReadInputs";
            this.labReadInputs.Size = new System.Drawing.Size(150, 12);
            this.labReadInputs.TabIndex = 3;
            this.labReadInputs.Text = "Read 2xxxx max (inputs):";
            // 
            // numUD_ReadInputs
            // 
            this.numUD_ReadInputs.Location = new System.Drawing.Point(200, 52);
            this.numUD_ReadInputs.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numUD_ReadInputs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadInputs.Name = "numUD_ReadInputs";
            this.numUD_ReadInputs.Size = new System.Drawing.Size(80, 22);
            this.numUD_ReadInputs.TabIndex = 4;
            this.numUD_ReadInputs.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numUD_ReadInputs.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_ReadInputs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labReadHolding
            // 
            this.labReadHolding.AutoSize = true;
            this.labReadHolding.Location = new System.Drawing.Point(16, 83);
            this.labReadHolding.Name = "labReadHolding";
            this.labReadHolding.Size = new System.Drawing.Size(150, 12);
            this.labReadHolding.TabIndex = 5;
            this.labReadHolding.Text = "Read 4xxxx max (registers):";
            // 
            // numUD_ReadHolding
            // 
            this.numUD_ReadHolding.Location = new System.Drawing.Point(200, 80);
            this.numUD_ReadHolding.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numUD_ReadHolding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadHolding.Name = "numUD_ReadHolding";
            this.numUD_ReadHolding.Size = new System.Drawing.Size(80, 22);
            this.numUD_ReadHolding.TabIndex = 6;
            this.numUD_ReadHolding.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numUD_ReadHolding.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_ReadHolding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labReadInputRegisters
            // 
            this.labReadInputRegisters.AutoSize = true;
            this.labReadInputRegisters.Location = new System.Drawing.Point(16, 111);
            this.labReadInputRegisters.Name = "labReadInputRegisters";
            this.labReadInputRegisters.Size = new System.Drawing.Size(150, 12);
            this.labReadInputRegisters.TabIndex = 7;
            this.labReadInputRegisters.Text = "Read 3xxxx max (registers):";
            // 
            // numUD_ReadInputRegisters
            // 
            this.numUD_ReadInputRegisters.Location = new System.Drawing.Point(200, 108);
            this.numUD_ReadInputRegisters.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numUD_ReadInputRegisters.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadInputRegisters.Name = "numUD_ReadInputRegisters";
            this.numUD_ReadInputRegisters.Size = new System.Drawing.Size(80, 22);
            this.numUD_ReadInputRegisters.TabIndex = 8;
            this.numUD_ReadInputRegisters.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numUD_ReadInputRegisters.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_ReadInputRegisters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labWriteCoils
            // 
            this.labWriteCoils.AutoSize = true;
            this.labWriteCoils.Location = new System.Drawing.Point(16, 139);
            this.labWriteCoils.Name = "labWriteCoils";
            this.labWriteCoils.Size = new System.Drawing.Size(150, 12);
            this.labWriteCoils.TabIndex = 9;
            this.labWriteCoils.Text = "Write 0xxxx max (coils):";
            // 
            // numUD_WriteCoils
            // 
            this.numUD_WriteCoils.Location = new System.Drawing.Point(200, 136);
            this.numUD_WriteCoils.Maximum = new decimal(new int[] {
            1968,
            0,
            0,
            0});
            this.numUD_WriteCoils.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_WriteCoils.Name = "numUD_WriteCoils";
            this.numUD_WriteCoils.Size = new System.Drawing.Size(80, 22);
            this.numUD_WriteCoils.TabIndex = 10;
            this.numUD_WriteCoils.Value = new decimal(new int[] {
            1968,
            0,
            0,
            0});
            this.numUD_WriteCoils.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_WriteCoils.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // labWriteRegisters
            // 
            this.labWriteRegisters.AutoSize = true;
            this.labWriteRegisters.Location = new System.Drawing.Point(16, 167);
            this.labWriteRegisters.Name = "labWriteRegisters";
            this.labWriteRegisters.Size = new System.Drawing.Size(150, 12);
            this.labWriteRegisters.TabIndex = 11;
            this.labWriteRegisters.Text = "Write 4xxxx max (registers):";
            // 
            // numUD_WriteRegisters
            // 
            this.numUD_WriteRegisters.Location = new System.Drawing.Point(200, 164);
            this.numUD_WriteRegisters.Maximum = new decimal(new int[] {
            123,
            0,
            0,
            0});
            this.numUD_WriteRegisters.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_WriteRegisters.Name = "numUD_WriteRegisters";
            this.numUD_WriteRegisters.Size = new System.Drawing.Size(80, 22);
            this.numUD_WriteRegisters.TabIndex = 12;
            this.numUD_WriteRegisters.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            this.numUD_WriteRegisters.ValueChanged += new System.EventHandler(this.numUD_ValueChanged);
            this.numUD_WriteRegisters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxWordSwap
            // 
            this.chbxWordSwap.AutoSize = true;
            this.chbxWordSwap.Location = new System.Drawing.Point(16, 196);
            this.chbxWordSwap.Name = "chbxWordSwap";
            this.chbxWordSwap.Size = new System.Drawing.Size(75, 16);
            this.chbxWordSwap.TabIndex = 13;
            this.chbxWordSwap.Text = "Word swap";
            this.chbxWordSwap.UseVisualStyleBackColor = true;
            this.chbxWordSwap.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // chbxSwapBits
            // 
            this.chbxSwapBits.AutoSize = true;
            this.chbxSwapBits.Location = new System.Drawing.Point(200, 196);
            this.chbxSwapBits.Name = "chbxSwapBits";
            this.chbxSwapBits.Size = new System.Drawing.Size(72, 16);
            this.chbxSwapBits.TabIndex = 14;
            this.chbxSwapBits.Text = "Swap bits";
            this.chbxSwapBits.UseVisualStyleBackColor = true;
            this.chbxSwapBits.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 58;
            this.pictureBox1.TabStop = false;
            // 
            // FormDeviceParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(568, 396);
            this.Controls.Add(this.gbxParameters);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeviceParameters";
            this.Text = "FormDeviceParameters";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeviceParameters_FormClosed);
            this.Load += new System.EventHandler(this.FormDeviceParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadCoils)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadHolding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadInputRegisters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_WriteCoils)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_WriteRegisters)).EndInit();
            this.gbxParameters.ResumeLayout(false);
            this.gbxParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox gbxParameters;
        private System.Windows.Forms.Label labReadCoils;
        private System.Windows.Forms.NumericUpDown numUD_ReadCoils;
        private System.Windows.Forms.Label labReadInputs;
        private System.Windows.Forms.NumericUpDown numUD_ReadInputs;
        private System.Windows.Forms.Label labReadHolding;
        private System.Windows.Forms.NumericUpDown numUD_ReadHolding;
        private System.Windows.Forms.Label labReadInputRegisters;
        private System.Windows.Forms.NumericUpDown numUD_ReadInputRegisters;
        private System.Windows.Forms.Label labWriteCoils;
        private System.Windows.Forms.NumericUpDown numUD_WriteCoils;
        private System.Windows.Forms.Label labWriteRegisters;
        private System.Windows.Forms.NumericUpDown numUD_WriteRegisters;
        private System.Windows.Forms.CheckBox chbxWordSwap;
        private System.Windows.Forms.CheckBox chbxSwapBits;
    }
}
