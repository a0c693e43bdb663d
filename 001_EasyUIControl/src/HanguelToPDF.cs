/*
 * Hosts the HWP ActiveX control in a form so that an HWP document can be converted to PDF. Both
 * public methods first point the FilePathChecker registry value under the HNC modules key at a DLL
 * in the current directory. They then register that module with the control, and the registry
 * write has to come first. Failures are reported as false instead of being thrown.
 */
using Microsoft.Win32;
using System;

namespace EasyUIControl
{
    public class HanguelToPDF : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private AxHWPCONTROLLib.AxHwpCtrl axHwpCtrl1;
        private const string HNCRoot = @"HKEY_Current_User\Software\HNC\HwpCtrl\Modules";

        public HanguelToPDF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes only the hosted ActiveX control. The designer components are released by
        /// Dispose(bool) further down.
        /// </summary>
        public void Dispose()
        {
            axHwpCtrl1.Dispose();
        }

        /// <summary>
        /// Returns true straight away if the registry already holds this exact path. Otherwise it
        /// writes the path and returns the result of RegisterModule. Any exception gives false.
        /// </summary>
        public bool isInstalledHanguel()
        {
            try
            {
                string securitymodule = Environment.CurrentDirectory + "\\FilePathCheckerModuleExample.dll";
                try
                {
                    // GetValue returns null when the key itself is absent and returns "Not Exist"
                    // when only the value is missing.
                    string keyval = (string)Registry.GetValue(HNCRoot, "FilePathChecker", "Not Exist");
                    if (keyval != null && keyval.Equals(securitymodule))
                        return true; // return true
                    else
                        Microsoft.Win32.Registry.SetValue(HNCRoot, "FilePathChecker", securitymodule);
                }
                catch
                {
                    Microsoft.Win32.Registry.SetValue(HNCRoot, "FilePathChecker",
                        Environment.CurrentDirectory + "\\FilePathCheckerModuleExample.dll");
                }
                bool result = axHwpCtrl1.RegisterModule("FilePathCheckDLL", "FilePathChecker");
                return result;

            }
            catch
            {
                return false;
            }
        }

        public bool convertHanguelToPDF(string hwpFile, string pdfFile)
        {
            try
            {
                try
                {
                    // Writes only when the value is missing, so an existing different path is
                    // kept. A missing key makes GetValue return null, which makes Equals throw,
                    // and the catch below then writes the path.
                    if (Registry.GetValue(HNCRoot, "FilePathChecker", "Not Exist").Equals("Not Exist")) Microsoft.Win32.Registry.SetValue(HNCRoot, "FilePathChecker",
                            Environment.CurrentDirectory + "\\FilePathCheckerModuleExample.dll");
                }
                catch
                {
                    Microsoft.Win32.Registry.SetValue(HNCRoot, "FilePathChecker",
                            Environment.CurrentDirectory + "\\FilePathCheckerModuleExample.dll");
                }
                // Registration runs on every conversion, not just once.
                bool result = axHwpCtrl1.RegisterModule("FilePathCheckDLL", "FilePathChecker");
                if (result)
                {
                    axHwpCtrl1.Open(hwpFile);
                    axHwpCtrl1.SaveAs(pdfFile, "PDF", null);
                    // Clears the loaded document so the control is empty for the next conversion.
                    axHwpCtrl1.Clear();
                    return true;
                }
            }
            catch (Exception)
            {
            }
            // Reached when registration fails or when any step throws.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HanguelToPDF));
            this.axHwpCtrl1 = new AxHWPCONTROLLib.AxHwpCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl1)).BeginInit();
            this.SuspendLayout();
            // 
            // axHwpCtrl1
            // 
            this.axHwpCtrl1.Enabled = true;
            this.axHwpCtrl1.Location = new System.Drawing.Point(148, 126);
            this.axHwpCtrl1.Name = "axHwpCtrl1";
            this.axHwpCtrl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axHwpCtrl1.OcxState")));
            this.axHwpCtrl1.Size = new System.Drawing.Size(100, 50);
            this.axHwpCtrl1.TabIndex = 0;
            // 
            // HanguelToPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.axHwpCtrl1);
            this.Name = "HanguelToPDF";
            this.Text = "HanguelToPDF";
            ((System.ComponentModel.ISupportInitialize)(this.axHwpCtrl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
