/*
 * The three labels are created by InitializeComponent and then written once by the constructor
 * from its arguments. Nothing updates them afterwards, so a change in licence state needs a new
 * dialog.
 */
namespace Ralmerio.WinCtlLib {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Read-only licence details: the product, whether it is registered and for which user.
    /// </summary>
    public class DlgRSARegisterInfo : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labProduct;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Label labUser;
        private System.Windows.Forms.Button btnOK;

        public DlgRSARegisterInfo(string product, string user, bool withKey) {
            InitializeComponent();
            labProduct.Text = "Product: " + product;
            // When withKey is false, user is never read, so any value, including null, is accepted
            // there.
            if (withKey) {
                labStatus.Text = "Status: registered";
                labUser.Text = "Registered user: " + user;
            } else {
                labStatus.Text = "Status: unregistered (trial)";
                labUser.Text = "Registered user: -";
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
        /// btnOK is both AcceptButton and CancelButton and carries DialogResult OK, so Enter, Esc
        /// and the button all close the dialog with OK.
        /// </summary>
        private void InitializeComponent() {
            this.labProduct = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.labUser = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labProduct
            // 
            this.labProduct.AutoSize = true;
            this.labProduct.Location = new System.Drawing.Point(12, 15);
            this.labProduct.Name = "labProduct";
            this.labProduct.TabIndex = 0;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(12, 40);
            this.labStatus.Name = "labStatus";
            this.labStatus.TabIndex = 1;
            // 
            // labUser
            // 
            this.labUser.AutoSize = true;
            this.labUser.Location = new System.Drawing.Point(12, 65);
            this.labUser.Name = "labUser";
            this.labUser.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(249, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // DlgRSARegisterInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(342, 133);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labUser);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.labProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRSARegisterInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
