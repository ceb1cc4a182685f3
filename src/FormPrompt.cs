/*
 * Shows a progress dialog with no control box. Callers move the bar with IncreaseBar and fill it
 * with SetBarFinish.
 */
namespace IxviRa {
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormPrompt : System.Windows.Forms.Form {
        private ProgressBar progressBar1;

        private IContainer components;

        public FormPrompt() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets Maximum before Minimum.
        /// </summary>
        public FormPrompt(int i_iMin, int i_iMax) {
            InitializeComponent();
            progressBar1.Maximum = i_iMax;
            progressBar1.Minimum = i_iMin;
        }

        /// <summary>
        /// Only values above Maximum are clamped. A value below Minimum reaches ProgressBar.Value,
        /// which throws. Update repaints right away, so the bar still moves while the caller keeps
        /// the UI thread busy.
        /// </summary>
        public void IncreaseBar(int i_iValue) {
            if (i_iValue > progressBar1.Maximum) {
                progressBar1.Value = progressBar1.Maximum;
            } else {
                progressBar1.Value = i_iValue;
            }
            this.Update();
        }

        public void SetBarFinish() {
            progressBar1.Value = progressBar1.Maximum;
            this.Update();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrompt));
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(31, 23);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(293, 28);
            this.progressBar1.TabIndex = 0;
            // 
            // FormPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 88);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.ResumeLayout(false);

        }
    }
}
