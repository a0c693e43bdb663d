// Stand-in for AxHWPCONTROLLib.AxHwpCtrl, the Hancom word-processor (HWP) ActiveX control, which
// only the Hancom Office install provides. Without it nothing can be opened or converted:
// RegisterModule answers false, so HanguelToPDF reports that HWP is not available.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxHWPCONTROLLib
{
    public class AxHwpCtrl : Control, ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public bool RegisterModule(string moduleType, string moduleData)
        {
            return false;
        }

        public bool Open(string path)
        {
            throw new NotSupportedException("The HWP control is not installed.");
        }

        public bool SaveAs(string path, string format, object arg)
        {
            throw new NotSupportedException("The HWP control is not installed.");
        }

        public void Clear()
        {
        }
    }
}
