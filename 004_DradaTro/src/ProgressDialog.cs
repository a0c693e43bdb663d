/*
 * Defines a borderless, topmost WinForms form that holds one label and one continuous progress bar
 * and does not appear in the taskbar. The constructor builds the controls and disposes the form if
 * building fails. Dispose releases the components container before the base form.
 */
#pragma warning disable 1591


namespace DradaTro
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ProgressDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.Label label1;
        /// <summary>
        /// Internal, so code in this assembly can set the label text and the bar value; the bar
        /// starts at 50 with a step of 1.
        /// </summary>
        internal System.Windows.Forms.ProgressBar progressBar1;

        public ProgressDialog()
        {
            // built stays false if InitializeComponent throws, and the finally block then disposes
            // the partly built form before the exception propagates.
            bool built = false;
            try
            {
                this.InitializeComponent();
                built = true;
            }
            finally
            {
                if (!built)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally block makes base.Dispose(true) run even if disposing the container
            // throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path leaves the container alone, since other managed objects may
                // already have been finalized.
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 44);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(349, 27);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Value = 50;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 87);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ProgressDialog";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
#pragma warning restore 1591
