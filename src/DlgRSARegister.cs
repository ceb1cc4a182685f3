/*
 * The constructor fills the product label and a read-only device ID, and the caller reads
 * Registration and UserMail once the dialog closes. Only the key goes through the check; the mail
 * is handed back exactly as typed.
 */
namespace Ralmerio.WinCtlLib {
    using System;
    using System.Drawing;
    using System.Text;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for the registration key and the user mail. It shows this machine's device ID, which
    /// a key is issued for, and closes with OK only when FormMain.VerifyLicenseKey accepts the key,
    /// since the caller registers whatever an OK returns.
    /// </summary>
    public class DlgRSARegister : Form {
        /// <summary>
        /// The product name from the constructor is passed to VerifyLicenseKey, so a key is checked
        /// against this product and not some other one.
        /// </summary>
        string m_strProduct;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labProduct;
        private System.Windows.Forms.Label labDeviceID;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label labRegistration;
        private System.Windows.Forms.TextBox txtRegistration;
        private System.Windows.Forms.Label labUserMail;
        private System.Windows.Forms.TextBox txtUserMail;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public DlgRSARegister(string product) {
            InitializeComponent();
            m_strProduct = product;
            labProduct.Text = "Product: " + product;
            // As in FormMain's constructor, the native call writes at most 50 ASCII characters.
            StringBuilder DeviceID = new StringBuilder(50);
            IxviRa.FormMain.GetFatekID(DeviceID);
            txtDeviceID.Text = DeviceID.ToString();
        }

        /// <summary>
        /// This is the text exactly as typed, with no trimming, so it should be read only after
        /// ShowDialog has returned OK.
        /// </summary>
        public string Registration {
            get { return txtRegistration.Text; }
        }

        public string UserMail {
            get { return txtUserMail.Text; }
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the dialog closes only when this handler sets
        /// OK. On a rejected key it stays open with the focus back in the key box. Because btnOK is
        /// the AcceptButton, pressing Enter runs this same check.
        /// </summary>
        void btnOK_Click(object sender, System.EventArgs e) {
            // Verified as FormMain.LoadRegistry does at start; 0 means the key is valid.
            StringBuilder sbUser = new StringBuilder(50);
            if (IxviRa.FormMain.VerifyLicenseKey(txtRegistration.Text, "Fatek", m_strProduct, sbUser) == 0) {
                this.DialogResult = DialogResult.OK;
            } else {
                MessageBox.Show(this, "The license key is invalid!", "Register",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegistration.Focus();
            }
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
        /// btnCancel carries DialogResult Cancel and is the CancelButton, so Esc or Cancel closes
        /// the dialog without any verification.
        /// </summary>
        private void InitializeComponent() {
            this.labProduct = new System.Windows.Forms.Label();
            this.labDeviceID = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.labRegistration = new System.Windows.Forms.Label();
            this.txtRegistration = new System.Windows.Forms.TextBox();
            this.labUserMail = new System.Windows.Forms.Label();
            this.txtUserMail = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labProduct
            // 
            this.labProduct.AutoSize = true;
            this.labProduct.Location = new System.Drawing.Point(12, 15);
            this.labProduct.Name = "labProduct";
            this.labProduct.TabIndex = 0;
            // 
            // labDeviceID
            // 
            this.labDeviceID.AutoSize = true;
            this.labDeviceID.Location = new System.Drawing.Point(12, 45);
            this.labDeviceID.Name = "labDeviceID";
            this.labDeviceID.TabIndex = 1;
            this.labDeviceID.Text = "Device ID:";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(110, 42);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.txtDeviceID.Size = new System.Drawing.Size(300, 22);
            this.txtDeviceID.TabIndex = 2;
            this.txtDeviceID.TabStop = false;
            // 
            // labRegistration
            // 
            this.labRegistration.AutoSize = true;
            this.labRegistration.Location = new System.Drawing.Point(12, 75);
            this.labRegistration.Name = "labRegistration";
            this.labRegistration.TabIndex = 3;
            this.labRegistration.Text = "License key:";
            // 
            // txtRegistration
            // 
            this.txtRegistration.Location = new System.Drawing.Point(110, 72);
            this.txtRegistration.Name = "txtRegistration";
            this.txtRegistration.Size = new System.Drawing.Size(300, 22);
            this.txtRegistration.TabIndex = 4;
            // 
            // labUserMail
            // 
            this.labUserMail.AutoSize = true;
            this.labUserMail.Location = new System.Drawing.Point(12, 105);
            this.labUserMail.Name = "labUserMail";
            this.labUserMail.TabIndex = 5;
            this.labUserMail.Text = "User mail:";
            // 
            // txtUserMail
            // 
            this.txtUserMail.Location = new System.Drawing.Point(110, 102);
            this.txtUserMail.Name = "txtUserMail";
            this.txtUserMail.Size = new System.Drawing.Size(300, 22);
            this.txtUserMail.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(236, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(329, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DlgRSARegister
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 173);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtUserMail);
            this.Controls.Add(this.labUserMail);
            this.Controls.Add(this.txtRegistration);
            this.Controls.Add(this.labRegistration);
            this.Controls.Add(this.txtDeviceID);
            this.Controls.Add(this.labDeviceID);
            this.Controls.Add(this.labProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRSARegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
