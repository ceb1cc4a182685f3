namespace IxviRa
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    ///     The splash window behind the <c>SplashScreen</c> proxy. It is created and shown on the
    ///     splash thread, which it keeps in its own message loop until closed through Invoke.
    /// </summary>
    public class SplashScreenForm : Form
    {
        /// <summary>
        ///     Frame shown now, 1 to 18; 19 once the animation has run through. Another thread
        ///     busy-waits on it, so it is volatile.
        /// </summary>
        public volatile int m_iStep;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picSplash;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Timer timerStep;

        public SplashScreenForm()
        {
            InitializeComponent();
            labStatus.Text = "Starting " + UtInfo.UtName + " ...";
            m_iStep = 1;
            ShowFrame();
        }

        /// <summary>
        ///     Runs the splash's own message loop; returns when the form is closed.
        /// </summary>
        public void ShowSplashScreen()
        {
            Application.Run(this);
        }

        public void CloseSplashScreen()
        {
            Invoke(new MethodInvoker(Close));
        }

        public void UdpateStatusText(string Text)
        {
            Invoke(new MethodInvoker(delegate { labStatus.Text = Text; }));
        }

        public void UdpateStatusTextWithStatus(string Text, TypeOfMessage tom)
        {
            Invoke(new MethodInvoker(delegate
            {
                switch (tom)
                {
                    case TypeOfMessage.Error:
                        labStatus.ForeColor = Color.Red;
                        break;
                    case TypeOfMessage.Warning:
                        labStatus.ForeColor = Color.DarkOrange;
                        break;
                    default:
                        labStatus.ForeColor = Color.Green;
                        break;
                }
                labStatus.Text = Text;
            }));
        }

        void timerStep_Tick(object sender, EventArgs e)
        {
            m_iStep++;
            // Past the 18th frame the last one stays until the splash is closed.
            if (m_iStep > 18)
            {
                timerStep.Stop();
                return;
            }
            ShowFrame();
        }

        void ShowFrame()
        {
            // A missing frame only leaves the picture as it is: the steps must go on, or
            // SplashScreen.CloseSplashScreen waits for ever.
            try
            {
                picSplash.Image = (Image)Properties.Resources.ResourceManager.GetObject(
                    "FatekSerial_Startup" + m_iStep.ToString("000"), Properties.Resources.Culture);
            }
            catch (MissingManifestResourceException)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picSplash = new System.Windows.Forms.PictureBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.timerStep = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // picSplash
            // 
            this.picSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSplash.Name = "picSplash";
            this.picSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSplash.TabIndex = 0;
            this.picSplash.TabStop = false;
            // 
            // labStatus
            // 
            this.labStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(400, 20);
            this.labStatus.TabIndex = 1;
            this.labStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerStep
            // 
            this.timerStep.Enabled = true;
            this.timerStep.Interval = 50;
            this.timerStep.Tick += new System.EventHandler(this.timerStep_Tick);
            // 
            // SplashScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.picSplash);
            this.Controls.Add(this.labStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreenForm";
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
