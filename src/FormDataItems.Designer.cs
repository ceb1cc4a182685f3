using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralmerio.WinCtlLib;

namespace IxviRa {
    public partial class FormDataItems : Form {
        /// <summary>
        /// BeginInit lets numeric boxes take Value before Minimum and Maximum are checked.
        /// </summary>
        private void InitializeComponent() {
            this.labStartAddr = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.chbxSimulate = new System.Windows.Forms.CheckBox();
            this.cbxSignal = new System.Windows.Forms.ComboBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.gbxSimulation = new System.Windows.Forms.GroupBox();
            this.gbxManual = new System.Windows.Forms.GroupBox();
            this.txtManual = new System.Windows.Forms.TextBox();
            this.chbxManual = new System.Windows.Forms.CheckBox();
            this.conversionGroupBox = new System.Windows.Forms.GroupBox();
            this.cbxConversion = new System.Windows.Forms.ComboBox();
            this.chbxConversion = new System.Windows.Forms.CheckBox();
            this.numUDStartAddr = new System.Windows.Forms.NumericUpDown();
            this.locationTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.radio4X = new System.Windows.Forms.RadioButton();
            this.radio3X = new System.Windows.Forms.RadioButton();
            this.radio1X = new System.Windows.Forms.RadioButton();
            this.radio0X = new System.Windows.Forms.RadioButton();
            this.modbusTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.radioSTRING = new System.Windows.Forms.RadioButton();
            this.radioREAL = new System.Windows.Forms.RadioButton();
            this.radioDINT = new System.Windows.Forms.RadioButton();
            this.radioUDINT = new System.Windows.Forms.RadioButton();
            this.radioINT = new System.Windows.Forms.RadioButton();
            this.radioUINT = new System.Windows.Forms.RadioButton();
            this.radioBOOL = new System.Windows.Forms.RadioButton();
            this.labStartAddrOff = new System.Windows.Forms.Label();
            this.gbxAlarm = new System.Windows.Forms.GroupBox();
            this.cbxDigitalAlarm = new System.Windows.Forms.ComboBox();
            this.cbxLimitAlarm = new System.Windows.Forms.ComboBox();
            this.txtMessPrefix = new System.Windows.Forms.TextBox();
            this.chbxAlarm = new System.Windows.Forms.CheckBox();
            this.gbxBit = new System.Windows.Forms.GroupBox();
            this.numUD_Count = new System.Windows.Forms.NumericUpDown();
            this.numUD_Bit = new System.Windows.Forms.NumericUpDown();
            this.chbxBit = new System.Windows.Forms.CheckBox();
            this.gbxVector = new System.Windows.Forms.GroupBox();
            this.chbxVector = new System.Windows.Forms.CheckBox();
            this.numUD_Vector = new System.Windows.Forms.NumericUpDown();
            this.numUD_DataLength = new System.Windows.Forms.NumericUpDown();
            this.gbxDataLength = new System.Windows.Forms.GroupBox();
            this.gbxFatekType = new System.Windows.Forms.GroupBox();
            this.txtSymbolName = new System.Windows.Forms.TextBox();
            this.numRegisterAddress = new System.Windows.Forms.NumericUpDown();
            this.cbxFatekType = new System.Windows.Forms.ComboBox();
            this.cbxFatekRegister = new System.Windows.Forms.ComboBox();
            this.labFatekAddress = new System.Windows.Forms.Label();
            this.labFatekModule = new System.Windows.Forms.Label();
            this.labFatekType = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label labName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labSignal = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labDescription = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labManual = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labConversionName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labMessPrefix = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labLimitAlarm = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labDigitalAlarm = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labBit = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labNumberOfElement = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labCount = new System.Windows.Forms.Label();
            this.gbxSimulation.SuspendLayout();
            this.gbxManual.SuspendLayout();
            this.conversionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDStartAddr)).BeginInit();
            this.locationTypeGroupBox.SuspendLayout();
            this.modbusTypeGroupBox.SuspendLayout();
            this.gbxAlarm.SuspendLayout();
            this.gbxBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Bit)).BeginInit();
            this.gbxVector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Vector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_DataLength)).BeginInit();
            this.gbxDataLength.SuspendLayout();
            this.gbxFatekType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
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
            // labSignal
            // 
            labSignal.AutoSize = true;
            labSignal.Location = new System.Drawing.Point(15, 19);
            labSignal.Name = "labSignal";
            labSignal.Size = new System.Drawing.Size(37, 12);
            labSignal.TabIndex = 41;
            labSignal.Text = "Signal:";
            // 
            // labDescription
            // 
            labDescription.AutoSize = true;
            labDescription.Location = new System.Drawing.Point(30, 60);
            labDescription.Name = "label1";
            labDescription.Size = new System.Drawing.Size(61, 12);
            labDescription.TabIndex = 41;
            labDescription.Text = "Description:";
            // 
            // labManual
            // 
            labManual.AutoSize = true;
            labManual.Location = new System.Drawing.Point(15, 19);
            labManual.Name = "labManual";
            labManual.Size = new System.Drawing.Size(35, 12);
            labManual.TabIndex = 41;
            labManual.Text = "Value:";
            // 
            // labConversionName
            // 
            labConversionName.AutoSize = true;
            labConversionName.Location = new System.Drawing.Point(15, 18);
            labConversionName.Name = "labConversionName";
            labConversionName.Size = new System.Drawing.Size(35, 12);
            labConversionName.TabIndex = 41;
            labConversionName.Text = "Name:";
            // 
            // labMessPrefix
            // 
            labMessPrefix.AutoSize = true;
            labMessPrefix.Location = new System.Drawing.Point(6, 20);
            labMessPrefix.Name = "labMessPrefix";
            labMessPrefix.Size = new System.Drawing.Size(78, 12);
            labMessPrefix.TabIndex = 41;
            labMessPrefix.Text = "Message Prefix:";
            // 
            // labLimitAlarm
            // 
            labLimitAlarm.AutoSize = true;
            labLimitAlarm.Location = new System.Drawing.Point(6, 46);
            labLimitAlarm.Name = "labLimitAlarm";
            labLimitAlarm.Size = new System.Drawing.Size(65, 12);
            labLimitAlarm.TabIndex = 41;
            labLimitAlarm.Text = "Limit Alarm:";
            // 
            // labDigitalAlarm
            // 
            labDigitalAlarm.AutoSize = true;
            labDigitalAlarm.Location = new System.Drawing.Point(6, 70);
            labDigitalAlarm.Name = "labDigitalAlarm";
            labDigitalAlarm.Size = new System.Drawing.Size(71, 12);
            labDigitalAlarm.TabIndex = 41;
            labDigitalAlarm.Text = "Digital Alarm:";
            // 
            // labBit
            // 
            labBit.AutoSize = true;
            labBit.Location = new System.Drawing.Point(6, 22);
            labBit.Name = "labBit";
            labBit.Size = new System.Drawing.Size(31, 12);
            labBit.TabIndex = 41;
            labBit.Text = "Bit #:";
            // 
            // labNumberOfElement
            // 
            labNumberOfElement.AutoSize = true;
            labNumberOfElement.Location = new System.Drawing.Point(6, 19);
            labNumberOfElement.Name = "labNumberOfElement";
            labNumberOfElement.Size = new System.Drawing.Size(102, 12);
            labNumberOfElement.TabIndex = 41;
            labNumberOfElement.Text = "Number of elements:";
            // 
            // labCount
            // 
            labCount.AutoSize = true;
            labCount.Location = new System.Drawing.Point(6, 51);
            labCount.Name = "labCount";
            labCount.Size = new System.Drawing.Size(37, 12);
            labCount.TabIndex = 41;
            labCount.Text = "Count:";
            // 
            // labStartAddr
            // 
            this.labStartAddr.AutoSize = true;
            this.labStartAddr.Location = new System.Drawing.Point(233, 543);
            this.labStartAddr.Name = "labStartAddr";
            this.labStartAddr.Size = new System.Drawing.Size(56, 12);
            this.labStartAddr.TabIndex = 41;
            this.labStartAddr.Text = "Start addr.:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(460, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(88, 30);
            this.btnReset.TabIndex = 44;
            this.btnReset.Text = "Restore";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(460, 60);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 30);
            this.btnApply.TabIndex = 45;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 18);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(314, 22);
            this.txtName.TabIndex = 40;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // chbxSimulate
            // 
            this.chbxSimulate.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxSimulate.Location = new System.Drawing.Point(33, 233);
            this.chbxSimulate.Name = "chbxSimulate";
            this.chbxSimulate.Size = new System.Drawing.Size(97, 24);
            this.chbxSimulate.TabIndex = 42;
            this.chbxSimulate.Text = "Use Simulation";
            this.chbxSimulate.CheckStateChanged += new System.EventHandler(this.chbxSimulate_CheckStateChanged);
            this.chbxSimulate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // cbxSignal
            // 
            this.cbxSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSignal.FormattingEnabled = true;
            this.cbxSignal.Location = new System.Drawing.Point(87, 16);
            this.cbxSignal.Name = "cbxSignal";
            this.cbxSignal.Size = new System.Drawing.Size(305, 20);
            this.cbxSignal.TabIndex = 46;
            this.cbxSignal.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxSignal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 57);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(314, 22);
            this.txtDescription.TabIndex = 40;
            this.txtDescription.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // gbxSimulation
            // 
            this.gbxSimulation.Controls.Add(this.cbxSignal);
            this.gbxSimulation.Controls.Add(labSignal);
            this.gbxSimulation.Enabled = false;
            this.gbxSimulation.Location = new System.Drawing.Point(23, 242);
            this.gbxSimulation.Name = "gbxSimulation";
            this.gbxSimulation.Size = new System.Drawing.Size(401, 46);
            this.gbxSimulation.TabIndex = 47;
            this.gbxSimulation.TabStop = false;
            // 
            // gbxManual
            // 
            this.gbxManual.Controls.Add(labManual);
            this.gbxManual.Controls.Add(this.txtManual);
            this.gbxManual.Enabled = false;
            this.gbxManual.Location = new System.Drawing.Point(24, 489);
            this.gbxManual.Name = "gbxManual";
            this.gbxManual.Size = new System.Drawing.Size(204, 46);
            this.gbxManual.TabIndex = 47;
            this.gbxManual.TabStop = false;
            this.gbxManual.Visible = false;
            // 
            // txtManual
            // 
            this.txtManual.Location = new System.Drawing.Point(61, 16);
            this.txtManual.MaxLength = 250;
            this.txtManual.Name = "txtManual";
            this.txtManual.Size = new System.Drawing.Size(137, 22);
            this.txtManual.TabIndex = 40;
            this.txtManual.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtManual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // chbxManual
            // 
            this.chbxManual.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxManual.Location = new System.Drawing.Point(34, 480);
            this.chbxManual.Name = "chbxManual";
            this.chbxManual.Size = new System.Drawing.Size(66, 24);
            this.chbxManual.TabIndex = 42;
            this.chbxManual.Text = "Manual";
            this.chbxManual.Visible = false;
            this.chbxManual.CheckStateChanged += new System.EventHandler(this.chbxManual_CheckStateChanged);
            this.chbxManual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // conversionGroupBox
            // 
            this.conversionGroupBox.Controls.Add(this.cbxConversion);
            this.conversionGroupBox.Controls.Add(labConversionName);
            this.conversionGroupBox.Enabled = false;
            this.conversionGroupBox.Location = new System.Drawing.Point(23, 310);
            this.conversionGroupBox.Name = "conversionGroupBox";
            this.conversionGroupBox.Size = new System.Drawing.Size(401, 50);
            this.conversionGroupBox.TabIndex = 47;
            this.conversionGroupBox.TabStop = false;
            // 
            // cbxConversion
            // 
            this.cbxConversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConversion.FormattingEnabled = true;
            this.cbxConversion.Location = new System.Drawing.Point(87, 16);
            this.cbxConversion.Name = "cbxConversion";
            this.cbxConversion.Size = new System.Drawing.Size(305, 20);
            this.cbxConversion.TabIndex = 46;
            this.cbxConversion.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxConversion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // chbxConversion
            // 
            this.chbxConversion.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxConversion.Location = new System.Drawing.Point(33, 302);
            this.chbxConversion.Name = "chbxConversion";
            this.chbxConversion.Size = new System.Drawing.Size(156, 24);
            this.chbxConversion.TabIndex = 42;
            this.chbxConversion.Text = "Use Data Conversion";
            this.chbxConversion.CheckStateChanged += new System.EventHandler(this.chbxConversion_CheckStateChanged);
            this.chbxConversion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // numUDStartAddr
            // 
            this.numUDStartAddr.Location = new System.Drawing.Point(337, 541);
            this.numUDStartAddr.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numUDStartAddr.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDStartAddr.Name = "numUDStartAddr";
            this.numUDStartAddr.Size = new System.Drawing.Size(86, 22);
            this.numUDStartAddr.TabIndex = 48;
            this.numUDStartAddr.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDStartAddr.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numUDStartAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // locationTypeGroupBox
            // 
            this.locationTypeGroupBox.Controls.Add(this.radio4X);
            this.locationTypeGroupBox.Controls.Add(this.radio3X);
            this.locationTypeGroupBox.Controls.Add(this.radio1X);
            this.locationTypeGroupBox.Controls.Add(this.radio0X);
            this.locationTypeGroupBox.Location = new System.Drawing.Point(432, 406);
            this.locationTypeGroupBox.Name = "locationTypeGroupBox";
            this.locationTypeGroupBox.Size = new System.Drawing.Size(191, 109);
            this.locationTypeGroupBox.TabIndex = 49;
            this.locationTypeGroupBox.TabStop = false;
            this.locationTypeGroupBox.Text = "Location Type";
            this.locationTypeGroupBox.Visible = false;
            // 
            // radio4X
            // 
            this.radio4X.AutoSize = true;
            this.radio4X.Location = new System.Drawing.Point(10, 87);
            this.radio4X.Name = "radio4X";
            this.radio4X.Size = new System.Drawing.Size(135, 16);
            this.radio4X.TabIndex = 0;
            this.radio4X.Text = "4xxxx Holding registers";
            this.radio4X.UseVisualStyleBackColor = true;
            this.radio4X.CheckedChanged += new System.EventHandler(this.radio4X_CheckedChanged);
            this.radio4X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radio3X
            // 
            this.radio3X.AutoSize = true;
            this.radio3X.Location = new System.Drawing.Point(10, 65);
            this.radio3X.Name = "radio3X";
            this.radio3X.Size = new System.Drawing.Size(122, 16);
            this.radio3X.TabIndex = 0;
            this.radio3X.TabStop = true;
            this.radio3X.Text = "3xxxx Input registers";
            this.radio3X.UseVisualStyleBackColor = true;
            this.radio3X.CheckedChanged += new System.EventHandler(this.radio3X_CheckedChanged);
            this.radio3X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radio1X
            // 
            this.radio1X.AutoSize = true;
            this.radio1X.Location = new System.Drawing.Point(10, 43);
            this.radio1X.Name = "radio1X";
            this.radio1X.Size = new System.Drawing.Size(81, 16);
            this.radio1X.TabIndex = 0;
            this.radio1X.TabStop = true;
            this.radio1X.Text = "1xxxx Input";
            this.radio1X.UseVisualStyleBackColor = true;
            this.radio1X.CheckedChanged += new System.EventHandler(this.radio1X_CheckedChanged);
            this.radio1X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radio0X
            // 
            this.radio0X.AutoSize = true;
            this.radio0X.Location = new System.Drawing.Point(10, 21);
            this.radio0X.Name = "radio0X";
            this.radio0X.Size = new System.Drawing.Size(76, 16);
            this.radio0X.TabIndex = 0;
            this.radio0X.TabStop = true;
            this.radio0X.Text = "0xxxx Coil";
            this.radio0X.UseVisualStyleBackColor = true;
            this.radio0X.CheckedChanged += new System.EventHandler(this.radio0X_CheckedChanged);
            this.radio0X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // modbusTypeGroupBox
            // 
            this.modbusTypeGroupBox.Controls.Add(this.radioSTRING);
            this.modbusTypeGroupBox.Controls.Add(this.radioREAL);
            this.modbusTypeGroupBox.Controls.Add(this.radioDINT);
            this.modbusTypeGroupBox.Controls.Add(this.radioUDINT);
            this.modbusTypeGroupBox.Controls.Add(this.radioINT);
            this.modbusTypeGroupBox.Controls.Add(this.radioUINT);
            this.modbusTypeGroupBox.Controls.Add(this.radioBOOL);
            this.modbusTypeGroupBox.Location = new System.Drawing.Point(432, 521);
            this.modbusTypeGroupBox.Name = "modbusTypeGroupBox";
            this.modbusTypeGroupBox.Size = new System.Drawing.Size(191, 89);
            this.modbusTypeGroupBox.TabIndex = 50;
            this.modbusTypeGroupBox.TabStop = false;
            this.modbusTypeGroupBox.Text = "Modbus Type";
            this.modbusTypeGroupBox.Visible = false;
            // 
            // radioSTRING
            // 
            this.radioSTRING.AutoSize = true;
            this.radioSTRING.Location = new System.Drawing.Point(10, 65);
            this.radioSTRING.Name = "radioSTRING";
            this.radioSTRING.Size = new System.Drawing.Size(64, 16);
            this.radioSTRING.TabIndex = 0;
            this.radioSTRING.TabStop = true;
            this.radioSTRING.Text = "STRING";
            this.radioSTRING.UseVisualStyleBackColor = true;
            this.radioSTRING.CheckedChanged += new System.EventHandler(this.radioSTRING_CheckedChanged);
            this.radioSTRING.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioREAL
            // 
            this.radioREAL.AutoSize = true;
            this.radioREAL.Location = new System.Drawing.Point(10, 43);
            this.radioREAL.Name = "radioREAL";
            this.radioREAL.Size = new System.Drawing.Size(53, 16);
            this.radioREAL.TabIndex = 0;
            this.radioREAL.TabStop = true;
            this.radioREAL.Text = "REAL";
            this.radioREAL.UseVisualStyleBackColor = true;
            this.radioREAL.CheckedChanged += new System.EventHandler(this.radioREAL_CheckedChanged);
            this.radioREAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioDINT
            // 
            this.radioDINT.AutoSize = true;
            this.radioDINT.Location = new System.Drawing.Point(126, 43);
            this.radioDINT.Name = "radioDINT";
            this.radioDINT.Size = new System.Drawing.Size(50, 16);
            this.radioDINT.TabIndex = 0;
            this.radioDINT.TabStop = true;
            this.radioDINT.Text = "DINT";
            this.radioDINT.UseVisualStyleBackColor = true;
            this.radioDINT.CheckedChanged += new System.EventHandler(this.radioDINT_CheckedChanged);
            this.radioDINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioUDINT
            // 
            this.radioUDINT.AutoSize = true;
            this.radioUDINT.Location = new System.Drawing.Point(64, 43);
            this.radioUDINT.Name = "radioUDINT";
            this.radioUDINT.Size = new System.Drawing.Size(58, 16);
            this.radioUDINT.TabIndex = 0;
            this.radioUDINT.TabStop = true;
            this.radioUDINT.Text = "UDINT";
            this.radioUDINT.UseVisualStyleBackColor = true;
            this.radioUDINT.CheckedChanged += new System.EventHandler(this.radioUDINT_CheckedChanged);
            this.radioUDINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioINT
            // 
            this.radioINT.AutoSize = true;
            this.radioINT.Location = new System.Drawing.Point(126, 21);
            this.radioINT.Name = "radioINT";
            this.radioINT.Size = new System.Drawing.Size(42, 16);
            this.radioINT.TabIndex = 0;
            this.radioINT.TabStop = true;
            this.radioINT.Text = "INT";
            this.radioINT.UseVisualStyleBackColor = true;
            this.radioINT.CheckedChanged += new System.EventHandler(this.radioINT_CheckedChanged);
            this.radioINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioUINT
            // 
            this.radioUINT.AutoSize = true;
            this.radioUINT.Location = new System.Drawing.Point(64, 21);
            this.radioUINT.Name = "radioUINT";
            this.radioUINT.Size = new System.Drawing.Size(50, 16);
            this.radioUINT.TabIndex = 0;
            this.radioUINT.Text = "UINT";
            this.radioUINT.UseVisualStyleBackColor = true;
            this.radioUINT.CheckedChanged += new System.EventHandler(this.radioUINT_CheckedChanged);
            this.radioUINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // radioBOOL
            // 
            this.radioBOOL.AutoSize = true;
            this.radioBOOL.Location = new System.Drawing.Point(10, 21);
            this.radioBOOL.Name = "radioBOOL";
            this.radioBOOL.Size = new System.Drawing.Size(54, 16);
            this.radioBOOL.TabIndex = 0;
            this.radioBOOL.TabStop = true;
            this.radioBOOL.Text = "BOOL";
            this.radioBOOL.UseVisualStyleBackColor = true;
            this.radioBOOL.CheckedChanged += new System.EventHandler(this.radioBOOL_CheckedChanged);
            this.radioBOOL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radio_KeyPress);
            // 
            // labStartAddrOff
            // 
            this.labStartAddrOff.AutoSize = true;
            this.labStartAddrOff.Location = new System.Drawing.Point(26, 544);
            this.labStartAddrOff.Name = "labStartAddrOff";
            this.labStartAddrOff.Size = new System.Drawing.Size(85, 12);
            this.labStartAddrOff.TabIndex = 41;
            this.labStartAddrOff.Text = "Start addr. offset:";
            this.labStartAddrOff.Visible = false;
            // 
            // gbxAlarm
            // 
            this.gbxAlarm.Controls.Add(this.cbxDigitalAlarm);
            this.gbxAlarm.Controls.Add(this.cbxLimitAlarm);
            this.gbxAlarm.Controls.Add(labDigitalAlarm);
            this.gbxAlarm.Controls.Add(labMessPrefix);
            this.gbxAlarm.Controls.Add(labLimitAlarm);
            this.gbxAlarm.Controls.Add(this.txtMessPrefix);
            this.gbxAlarm.Enabled = false;
            this.gbxAlarm.Location = new System.Drawing.Point(23, 376);
            this.gbxAlarm.Name = "gbxAlarm";
            this.gbxAlarm.Size = new System.Drawing.Size(407, 98);
            this.gbxAlarm.TabIndex = 51;
            this.gbxAlarm.TabStop = false;
            this.gbxAlarm.Visible = false;
            // 
            // cbxDigitalAlarm
            // 
            this.cbxDigitalAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDigitalAlarm.FormattingEnabled = true;
            this.cbxDigitalAlarm.Location = new System.Drawing.Point(95, 67);
            this.cbxDigitalAlarm.Name = "cbxDigitalAlarm";
            this.cbxDigitalAlarm.Size = new System.Drawing.Size(306, 20);
            this.cbxDigitalAlarm.TabIndex = 46;
            this.cbxDigitalAlarm.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxDigitalAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // cbxLimitAlarm
            // 
            this.cbxLimitAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLimitAlarm.FormattingEnabled = true;
            this.cbxLimitAlarm.Location = new System.Drawing.Point(95, 43);
            this.cbxLimitAlarm.Name = "cbxLimitAlarm";
            this.cbxLimitAlarm.Size = new System.Drawing.Size(306, 20);
            this.cbxLimitAlarm.TabIndex = 46;
            this.cbxLimitAlarm.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxLimitAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // txtMessPrefix
            // 
            this.txtMessPrefix.Location = new System.Drawing.Point(95, 17);
            this.txtMessPrefix.MaxLength = 50;
            this.txtMessPrefix.Name = "txtMessPrefix";
            this.txtMessPrefix.Size = new System.Drawing.Size(306, 22);
            this.txtMessPrefix.TabIndex = 40;
            this.txtMessPrefix.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtMessPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // chbxAlarm
            // 
            this.chbxAlarm.AutoSize = true;
            this.chbxAlarm.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxAlarm.Location = new System.Drawing.Point(33, 373);
            this.chbxAlarm.Name = "chbxAlarm";
            this.chbxAlarm.Size = new System.Drawing.Size(101, 16);
            this.chbxAlarm.TabIndex = 52;
            this.chbxAlarm.Text = "Generate Alarms";
            this.chbxAlarm.UseVisualStyleBackColor = true;
            this.chbxAlarm.Visible = false;
            this.chbxAlarm.CheckedChanged += new System.EventHandler(this.chbxAlarm_CheckedChanged);
            this.chbxAlarm.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            // 
            // gbxBit
            // 
            this.gbxBit.Controls.Add(labCount);
            this.gbxBit.Controls.Add(labBit);
            this.gbxBit.Controls.Add(this.numUD_Count);
            this.gbxBit.Controls.Add(this.numUD_Bit);
            this.gbxBit.Enabled = false;
            this.gbxBit.Location = new System.Drawing.Point(429, 105);
            this.gbxBit.Name = "gbxBit";
            this.gbxBit.Size = new System.Drawing.Size(148, 88);
            this.gbxBit.TabIndex = 47;
            this.gbxBit.TabStop = false;
            // 
            // numUD_Count
            // 
            this.numUD_Count.Location = new System.Drawing.Point(47, 44);
            this.numUD_Count.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numUD_Count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_Count.Name = "numUD_Count";
            this.numUD_Count.Size = new System.Drawing.Size(85, 22);
            this.numUD_Count.TabIndex = 48;
            this.numUD_Count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_Count.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numUD_Count.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // numUD_Bit
            // 
            this.numUD_Bit.Location = new System.Drawing.Point(47, 18);
            this.numUD_Bit.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_Bit.Name = "numUD_Bit";
            this.numUD_Bit.Size = new System.Drawing.Size(85, 22);
            this.numUD_Bit.TabIndex = 48;
            this.numUD_Bit.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numUD_Bit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // chbxBit
            // 
            this.chbxBit.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxBit.Location = new System.Drawing.Point(439, 99);
            this.chbxBit.Name = "chbxBit";
            this.chbxBit.Size = new System.Drawing.Size(66, 24);
            this.chbxBit.TabIndex = 42;
            this.chbxBit.Text = "Bit field";
            this.chbxBit.CheckedChanged += new System.EventHandler(this.chbxBit_CheckedChanged);
            this.chbxBit.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            this.chbxBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // gbxVector
            // 
            this.gbxVector.Controls.Add(this.chbxVector);
            this.gbxVector.Controls.Add(labNumberOfElement);
            this.gbxVector.Controls.Add(this.numUD_Vector);
            this.gbxVector.Enabled = false;
            this.gbxVector.Location = new System.Drawing.Point(430, 297);
            this.gbxVector.Name = "gbxVector";
            this.gbxVector.Size = new System.Drawing.Size(148, 98);
            this.gbxVector.TabIndex = 47;
            this.gbxVector.TabStop = false;
            // 
            // chbxVector
            // 
            this.chbxVector.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chbxVector.Location = new System.Drawing.Point(10, -4);
            this.chbxVector.Name = "chbxVector";
            this.chbxVector.Size = new System.Drawing.Size(66, 24);
            this.chbxVector.TabIndex = 42;
            this.chbxVector.Text = "Vector";
            this.chbxVector.CheckedChanged += new System.EventHandler(this.chbxVector_CheckedChanged);
            this.chbxVector.CheckStateChanged += new System.EventHandler(this.chbx_CheckStateChanged);
            this.chbxVector.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbx_KeyPress);
            // 
            // numUD_Vector
            // 
            this.numUD_Vector.Location = new System.Drawing.Point(6, 41);
            this.numUD_Vector.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.numUD_Vector.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_Vector.Name = "numUD_Vector";
            this.numUD_Vector.Size = new System.Drawing.Size(126, 22);
            this.numUD_Vector.TabIndex = 48;
            this.numUD_Vector.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numUD_Vector.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numUD_Vector.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // numUD_DataLength
            // 
            this.numUD_DataLength.Location = new System.Drawing.Point(9, 35);
            this.numUD_DataLength.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numUD_DataLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_DataLength.Name = "numUD_DataLength";
            this.numUD_DataLength.Size = new System.Drawing.Size(124, 22);
            this.numUD_DataLength.TabIndex = 48;
            this.numUD_DataLength.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numUD_DataLength.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numUD_DataLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // gbxDataLength
            // 
            this.gbxDataLength.Controls.Add(this.numUD_DataLength);
            this.gbxDataLength.Location = new System.Drawing.Point(430, 201);
            this.gbxDataLength.Name = "gbxDataLength";
            this.gbxDataLength.Size = new System.Drawing.Size(147, 87);
            this.gbxDataLength.TabIndex = 53;
            this.gbxDataLength.TabStop = false;
            this.gbxDataLength.Text = "Data length (bytes):";
            // 
            // gbxFatekType
            // 
            this.gbxFatekType.Controls.Add(this.txtSymbolName);
            this.gbxFatekType.Controls.Add(this.numRegisterAddress);
            this.gbxFatekType.Controls.Add(this.cbxFatekType);
            this.gbxFatekType.Controls.Add(this.cbxFatekRegister);
            this.gbxFatekType.Controls.Add(this.labFatekAddress);
            this.gbxFatekType.Controls.Add(this.labFatekModule);
            this.gbxFatekType.Controls.Add(this.labFatekType);
            this.gbxFatekType.Location = new System.Drawing.Point(23, 96);
            this.gbxFatekType.Name = "gbxFatekType";
            this.gbxFatekType.Size = new System.Drawing.Size(401, 125);
            this.gbxFatekType.TabIndex = 54;
            this.gbxFatekType.TabStop = false;
            this.gbxFatekType.Text = "Register";
            this.gbxFatekType.Visible = false;
            // 
            // txtSymbolName
            // 
            this.txtSymbolName.Location = new System.Drawing.Point(231, 57);
            this.txtSymbolName.Name = "txtSymbolName";
            this.txtSymbolName.ReadOnly = true;
            this.txtSymbolName.Size = new System.Drawing.Size(161, 22);
            this.txtSymbolName.TabIndex = 3;
            // 
            // numRegisterAddress
            // 
            this.numRegisterAddress.Location = new System.Drawing.Point(87, 91);
            this.numRegisterAddress.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numRegisterAddress.Name = "numRegisterAddress";
            this.numRegisterAddress.Size = new System.Drawing.Size(305, 22);
            this.numRegisterAddress.TabIndex = 2;
            this.numRegisterAddress.ValueChanged += new System.EventHandler(this.numRegisterAddress_ValueChanged);
            this.numRegisterAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // cbxFatekType
            // 
            this.cbxFatekType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFatekType.FormattingEnabled = true;
            this.cbxFatekType.Location = new System.Drawing.Point(87, 21);
            this.cbxFatekType.Name = "cbxFatekType";
            this.cbxFatekType.Size = new System.Drawing.Size(305, 20);
            this.cbxFatekType.TabIndex = 1;
            this.cbxFatekType.SelectedIndexChanged += new System.EventHandler(this.cbxFatekType_SelectedIndexChanged);
            this.cbxFatekType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // cbxFatekRegister
            // 
            this.cbxFatekRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFatekRegister.FormattingEnabled = true;
            this.cbxFatekRegister.Location = new System.Drawing.Point(87, 58);
            this.cbxFatekRegister.Name = "cbxFatekRegister";
            this.cbxFatekRegister.Size = new System.Drawing.Size(123, 20);
            this.cbxFatekRegister.TabIndex = 1;
            this.cbxFatekRegister.SelectedIndexChanged += new System.EventHandler(this.cbxModule_SelectedIndexChanged);
            this.cbxFatekRegister.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbx_KeyPress);
            // 
            // labFatekAddress
            // 
            this.labFatekAddress.AutoSize = true;
            this.labFatekAddress.Location = new System.Drawing.Point(4, 95);
            this.labFatekAddress.Name = "labFatekAddress";
            this.labFatekAddress.Size = new System.Drawing.Size(45, 12);
            this.labFatekAddress.TabIndex = 0;
            this.labFatekAddress.Text = "Address:";
            // 
            // labFatekModule
            // 
            this.labFatekModule.AutoSize = true;
            this.labFatekModule.Location = new System.Drawing.Point(4, 60);
            this.labFatekModule.Name = "labFatekModule";
            this.labFatekModule.Size = new System.Drawing.Size(44, 12);
            this.labFatekModule.TabIndex = 0;
            this.labFatekModule.Text = "Symbol:";
            // 
            // labFatekType
            // 
            this.labFatekType.AutoSize = true;
            this.labFatekType.Location = new System.Drawing.Point(4, 24);
            this.labFatekType.Name = "labFatekType";
            this.labFatekType.Size = new System.Drawing.Size(32, 12);
            this.labFatekType.TabIndex = 0;
            this.labFatekType.Text = "Type:";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(130, 541);
            this.numericUpDown2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(86, 22);
            this.numericUpDown2.TabIndex = 48;
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Visible = false;
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numUDStartAddr_ValueChanged);
            this.numericUpDown2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // FormDataItems
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(662, 651);
            this.Controls.Add(this.chbxConversion);
            this.Controls.Add(this.conversionGroupBox);
            this.Controls.Add(this.gbxFatekType);
            this.Controls.Add(this.gbxDataLength);
            this.Controls.Add(this.chbxAlarm);
            this.Controls.Add(this.gbxAlarm);
            this.Controls.Add(this.chbxBit);
            this.Controls.Add(this.chbxManual);
            this.Controls.Add(this.chbxSimulate);
            this.Controls.Add(this.modbusTypeGroupBox);
            this.Controls.Add(this.locationTypeGroupBox);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.numUDStartAddr);
            this.Controls.Add(this.gbxVector);
            this.Controls.Add(this.gbxBit);
            this.Controls.Add(this.gbxManual);
            this.Controls.Add(this.gbxSimulation);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(labName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labDescription);
            this.Controls.Add(this.labStartAddrOff);
            this.Controls.Add(this.labStartAddr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDataItems";
            this.ShowIcon = false;
            this.Text = "FormDataItems";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDataItems_FormClosed);
            this.Load += new System.EventHandler(this.FormDataItems_Load);
            this.gbxSimulation.ResumeLayout(false);
            this.gbxSimulation.PerformLayout();
            this.gbxManual.ResumeLayout(false);
            this.gbxManual.PerformLayout();
            this.conversionGroupBox.ResumeLayout(false);
            this.conversionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDStartAddr)).EndInit();
            this.locationTypeGroupBox.ResumeLayout(false);
            this.locationTypeGroupBox.PerformLayout();
            this.modbusTypeGroupBox.ResumeLayout(false);
            this.modbusTypeGroupBox.PerformLayout();
            this.gbxAlarm.ResumeLayout(false);
            this.gbxAlarm.PerformLayout();
            this.gbxBit.ResumeLayout(false);
            this.gbxBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Bit)).EndInit();
            this.gbxVector.ResumeLayout(false);
            this.gbxVector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Vector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_DataLength)).EndInit();
            this.gbxDataLength.ResumeLayout(false);
            this.gbxFatekType.ResumeLayout(false);
            this.gbxFatekType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
