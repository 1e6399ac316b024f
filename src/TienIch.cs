/*
 * Reads disk drive serial numbers through a WMI Win32_DiskDrive query and returns the serial of
 * the last drive enumerated.
 */
using System.Management;

namespace HeadLine3
{
    class TienIch
    {
        private System.Collections.ArrayList hardDriveDetails = new System.Collections.ArrayList();
        public string GetHDDSerialNumber()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

            var hd = new HardDriver();
            // One HardDriver instance is reused, so each pass overwrites SerialNo and adds that
            // same reference to hardDriveDetails.
            foreach (ManagementObject share in searcher.Get())
            {
                hd.SerialNo = System.Convert.ToString(share["SerialNumber"]);
                hardDriveDetails.Add(hd);

            }

            return hd.SerialNo;


        }
    }
}
