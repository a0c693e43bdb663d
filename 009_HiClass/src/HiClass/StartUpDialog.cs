/*
 * Shows a borderless splash form, centered on screen, with a status line and a product title that
 * the startup code rewrites as it goes. When the form loads it records the attached displays, so
 * callers can then ask for the screen count and the first two monitors.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using System.Drawing;

namespace HiClass
{
    public class StartUpDialog : Form
    {
        Screen[] _hiclassScreen = null; 
        private Label lblStartupStatus;
        private Label lblProductTitle;
        private System.ComponentModel.IContainer components = null;

        public StartUpDialog()
        { 
            InitializeComponent();
        }

        // Method to update only part of the dialog (as reflected ina Label text)
        public string StartupMessage
        {
            get { return lblStartupStatus.Text; }
            set { // update the dialog box
                lblStartupStatus.Text = value;
                // Update repaints right away, so the new text shows even while the caller keeps
                // the UI thread busy with startup work.
                Update();
            }
        }

        public string ProductTitleMessage
        {
            set
            {
                lblProductTitle.Text = value;
                Update();
            }
        }

        /// <summary>
        /// The screen getters need the Load event to have run first, or the array is still null;
        /// GetMonitor1 also needs at least two displays.
        /// </summary>
        public int GetScreenCount()
        {
            Debug.WriteLine("[Winform Screen Count : " + _hiclassScreen.Length);
            return _hiclassScreen.Length;
        }
        public Screen GetMonitor0()
        {
            Debug.WriteLine("Monitor 0" + _hiclassScreen[0].Bounds.Size.ToString());
            return _hiclassScreen[0];
        }
        public Screen GetMonitor1()
        {
            Debug.WriteLine("Monitor 1" + _hiclassScreen[1].Bounds.Size.ToString());
            return _hiclassScreen[1];
        }
        #region Winform 
        private void StartUpDialog_Load(object sender, EventArgs e)
        {
            // Displays are captured once, at load time, so monitors attached later are not seen.
            _hiclassScreen = Screen.AllScreens;

            Debug.WriteLine("[Winform Screen AutoScale .................AutoscaleFactor[" + AutoScaleFactor.ToString()+"] AutoScaleMode["+ AutoScaleMode.ToString()+ "]");
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpDialog));
            lblStartupStatus = new Label();
            lblProductTitle = new Label();
            SuspendLayout();
            // 
            // lblStartupStatus
            // 
            lblStartupStatus.BackColor = Color.Transparent;
            lblStartupStatus.ForeColor = Color.Yellow;
            lblStartupStatus.Location = new Point(19, 10);
            lblStartupStatus.Margin = new Padding(2, 0, 2, 0);
            lblStartupStatus.MaximumSize = new Size(509, 18);
            lblStartupStatus.Name = "lblStartupStatus";
            lblStartupStatus.Size = new Size(445, 14);
            lblStartupStatus.TabIndex = 0;
            lblStartupStatus.Text = "시작 단계별로 Message가 나타납니다.";
            // 
            // lblProductTitle
            // 
            lblProductTitle.AutoSize = true;
            lblProductTitle.BackColor = Color.Transparent;
            lblProductTitle.Font = new Font("Arial", 20f, FontStyle.Bold);
            lblProductTitle.ForeColor = Color.PowderBlue;
            lblProductTitle.Location = new Point(188, 313);
            lblProductTitle.Name = "lblProductTitle";
            lblProductTitle.Size = new Size(268, 32);
            lblProductTitle.TabIndex = 1;
            lblProductTitle.Text = "Dorvidex Board 2024";
            lblProductTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // StartUpDialog
            // 
            AutoScaleDimensions = new SizeF(7f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(640, 400);
            Controls.Add(lblProductTitle);
            Controls.Add(lblStartupStatus);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "StartUpDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "StartUpDialog";
            Load += new EventHandler(StartUpDialog_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
