// Stand-in for System.Management (WMI, a Windows service), compiled into HeadLine3 off Windows.
// It answers TienIch's Win32_DiskDrive query from the disks under /sys/block, with only the
// members TienIch calls. A disk that reports no serial gives null, as WMI does.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    class ManagementObjectSearcher
    {
        internal static string BlockRoot = "/sys/block";
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (!query.Contains("Win32_DiskDrive"))
                throw new NotSupportedException(query);
            // An entry with a device link is a disk; loop and zram devices have none.
            foreach (string disk in Directory.GetDirectories(BlockRoot).OrderBy(d => d))
            {
                if (!Directory.Exists(Path.Combine(disk, "device")))
                    continue;
                string file = new[] { "serial", "device/serial" }.Select(f => Path.Combine(disk, f)).FirstOrDefault(File.Exists);
                yield return new ManagementObject(file == null ? null : File.ReadAllText(file).Trim());
            }
        }
    }

    class ManagementObject
    {
        private readonly string serialNumber;

        public ManagementObject(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        public object this[string propertyName]
        {
            get
            {
                if (propertyName != "SerialNumber")
                    throw new NotSupportedException(propertyName);
                return serialNumber;
            }
        }
    }
}
