/*
 * The constructor loads the picture from the project resources and fills every label from the
 * static UtInfo members, all after InitializeComponent has created the controls. The labels size
 * themselves to their text, and the address is shown as plain text with no click handler.
 */
namespace IxviRa {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// About box: name, product, version and date, company, supported series and web address of
    /// the program, from UtInfo.
    /// </summary>
    public class FormAboutApplication : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picAbout;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labCompany;
        private System.Windows.Forms.Label labSeries;
        private System.Windows.Forms.Label labHyperlink;
        private System.Windows.Forms.Button btnOK;

        public FormAboutApplication() {
            InitializeComponent();
            // The 128 by 128 box uses Zoom mode, so an image of any size is scaled to fit without
            // being distorted.
            picAbout.Image = IxviRa.Properties.Resources.about_OPC_serial;
            this.Text = "About " + UtInfo.UtName;
            labName.Text = UtInfo.UtName + " (" + UtInfo.Product + ")";
            // Version and update time share one label, separated by two spaces.
            labVersion.Text = UtInfo.Version + "  " + UtInfo.UpdateTime;
            labCompany.Text = UtInfo.Company;
            labSeries.Text = "Supports " + UtInfo.SupportSeries;
            labHyperlink.Text = UtInfo.Hyperlink;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK is both AcceptButton and CancelButton with DialogResult OK, so Enter, Esc and the
        /// button all close the box the same way.
        /// </summary>
        private void InitializeComponent() {
            this.picAbout = new System.Windows.Forms.PictureBox();
            this.labName = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labCompany = new System.Windows.Forms.Label();
            this.labSeries = new System.Windows.Forms.Label();
            this.labHyperlink = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // picAbout
            // 
            this.picAbout.Location = new System.Drawing.Point(12, 12);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(128, 128);
            this.picAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAbout.TabIndex = 0;
            this.picAbout.TabStop = false;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(152, 16);
            this.labName.Name = "labName";
            this.labName.TabIndex = 1;
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new System.Drawing.Point(152, 40);
            this.labVersion.Name = "labVersion";
            this.labVersion.TabIndex = 2;
            // 
            // labCompany
            // 
            this.labCompany.AutoSize = true;
            this.labCompany.Location = new System.Drawing.Point(152, 64);
            this.labCompany.Name = "labCompany";
            this.labCompany.TabIndex = 3;
            // 
            // labSeries
            // 
            this.labSeries.AutoSize = true;
            this.labSeries.Location = new System.Drawing.Point(152, 88);
            this.labSeries.Name = "labSeries";
            this.labSeries.TabIndex = 4;
            // 
            // labHyperlink
            // 
            this.labHyperlink.AutoSize = true;
            this.labHyperlink.Location = new System.Drawing.Point(152, 112);
            this.labHyperlink.Name = "labHyperlink";
            this.labHyperlink.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(287, 148);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FormAboutApplication
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(380, 183);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labHyperlink);
            this.Controls.Add(this.labSeries);
            this.Controls.Add(this.labCompany);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.picAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
