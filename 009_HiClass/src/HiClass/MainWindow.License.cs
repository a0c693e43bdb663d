using System.Diagnostics;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << HiClass EzLicensing >>
        /// <summary>
        /// A decoded key fills lnSalesAgent, lnYear, lnMonth, lnday, lnChecksum and lnTableNo. The
        /// key decoder is not part of this source, so no key decodes: the fields are left as they
        /// are, the program stays unregistered and NotForSale stays shown.
        /// </summary>
        private bool Decode_OneSerialKey(string serialKey)
        {
            Debug.WriteLine("Decode_OneSerialKey() -> " + (string.IsNullOrEmpty(serialKey) ? "no key" : serialKey.Length.ToString() + " characters") + ", not decoded");
            return false;
        }

        /// <summary>
        /// The fields of the last decoded key, for the log.
        /// </summary>
        private string LicenseContents()
        {
            return "License : SalesAgent[" + lnSalesAgent.ToString() + "] Date[" + lnYear.ToString("D4") + "-" + lnMonth.ToString("D2") + "-" + lnday.ToString("D2")
                + "] Checksum[" + lnChecksum.ToString() + "] TableNo[" + lnTableNo.ToString() + "]";
        }
        #endregion
    }
}
