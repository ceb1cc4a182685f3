/*
 * Edits two options: the monitor update rate and whether the server starts as an NT service. The
 * rate goes back through element 0 of the caller's array. The service flag goes back through the
 * public m_bStartAsNtService field. Both change only in the OK click handler, so after Cancel they
 * keep their starting values.
 */
namespace IxviRa {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormOptions : Form {
        /// <summary>
        /// Holds the caller's array, so writing element 0 changes the caller's value.
        /// </summary>
        int[]   m_iMonitorUpdateRate;
        public bool m_bStartAsNtService;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxMonitorSetting;
        private System.Windows.Forms.Label labMonitorUpdateRate;
        private System.Windows.Forms.NumericUpDown numUD_MonitorRate;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbxStartNtService;
        
        public FormOptions(ref int[] i_iMonitorUpdateRate, bool bStartAsNtService) {
			InitializeComponent();
            SetupIcons();
			m_iMonitorUpdateRate	= i_iMonitorUpdateRate;
			// Must lie between 1000 and 1000000 (ms), the range InitializeComponent sets; a value
			// outside it makes NumericUpDown throw.
			numUD_MonitorRate.Value = m_iMonitorUpdateRate[0];
            m_bStartAsNtService = bStartAsNtService;
            chbxStartNtService.Checked = bStartAsNtService;
        }
        
        /// <summary>
        /// Runs before the button's DialogResult.OK closes the form, so the values are stored by
        /// the time ShowDialog returns.
        /// </summary>
        void btnOK_Click(object sender, System.EventArgs e) {
            m_iMonitorUpdateRate[0] = (int)numUD_MonitorRate.Value;
            m_bStartAsNtService = chbxStartNtService.Checked;
        }

        void SetupIcons() {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(IxviRa.Properties.Resources.p32_setteng))
                this.Icon = Icon.FromHandle(bitmap.GetHicon());
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.gbxMonitorSetting = new System.Windows.Forms.GroupBox();
            this.numUD_MonitorRate = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labMonitorUpdateRate = new System.Windows.Forms.Label();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbxStartNtService = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxMonitorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MonitorRate)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxMonitorSetting
            // 
            this.gbxMonitorSetting.Controls.Add(this.numUD_MonitorRate);
            this.gbxMonitorSetting.Controls.Add(this.label1);
            this.gbxMonitorSetting.Controls.Add(this.labMonitorUpdateRate);
            this.gbxMonitorSetting.Location = new System.Drawing.Point(6, 6);
            this.gbxMonitorSetting.Name = "gbxMonitorSetting";
            this.gbxMonitorSetting.Size = new System.Drawing.Size(302, 54);
            this.gbxMonitorSetting.TabIndex = 0;
            this.gbxMonitorSetting.TabStop = false;
            this.gbxMonitorSetting.Text = "Monitor view setting";
            // 
            // numUD_MonitorRate
            // 
            this.numUD_MonitorRate.Location = new System.Drawing.Point(119, 24);
            this.numUD_MonitorRate.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numUD_MonitorRate.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_MonitorRate.Name = "numUD_MonitorRate";
            this.numUD_MonitorRate.Size = new System.Drawing.Size(112, 22);
            this.numUD_MonitorRate.TabIndex = 1;
            this.numUD_MonitorRate.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(242, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "(ms)";
            // 
            // labMonitorUpdateRate
            // 
            this.labMonitorUpdateRate.AutoSize = true;
            this.labMonitorUpdateRate.Location = new System.Drawing.Point(6, 26);
            this.labMonitorUpdateRate.Name = "labMonitorUpdateRate";
            this.labMonitorUpdateRate.Size = new System.Drawing.Size(65, 12);
            this.labMonitorUpdateRate.TabIndex = 0;
            this.labMonitorUpdateRate.Text = "Update Rate:";
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabPage1);
            this.tabOptions.Location = new System.Drawing.Point(3, 2);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(329, 146);
            this.tabOptions.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gbxMonitorSetting);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(321, 120);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbxStartNtService);
            this.groupBox1.Location = new System.Drawing.Point(6, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(302, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Service";
            // 
            // chbxStartNtService
            // 
            this.chbxStartNtService.AutoSize = true;
            this.chbxStartNtService.Location = new System.Drawing.Point(8, 21);
            this.chbxStartNtService.Name = "chbxStartNtService";
            this.chbxStartNtService.Size = new System.Drawing.Size(290, 16);
            this.chbxStartNtService.TabIndex = 0;
            this.chbxStartNtService.Text = "OPC server starts as a Windows NT Service automatically";
            this.chbxStartNtService.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(154, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 185);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.gbxMonitorSetting.ResumeLayout(false);
            this.gbxMonitorSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MonitorRate)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
