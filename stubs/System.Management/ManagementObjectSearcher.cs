// Stand-in for WMI (System.Management), which Mono does not implement: it answers only
// "SELECT * FROM Win32_DiskDrive", from this machine's /sys/block.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// One object per disk: each entry of /sys/block with a device link, so loop and zram
        /// devices are left out, in name order. No /sys/block means no disks.
        /// </summary>
        public List<ManagementObject> Get()
        {
            if (query.IndexOf("Win32_DiskDrive", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException("Only Win32_DiskDrive is answered: " + query);

            var disks = new List<ManagementObject>();
            if (!Directory.Exists("/sys/block"))
                return disks;

            var names = new List<string>(Directory.GetFileSystemEntries("/sys/block"));
            names.Sort(StringComparer.Ordinal);
            foreach (string block in names)
            {
                if (!Directory.Exists(Path.Combine(block, "device")))
                    continue;
                string serial = "";
                foreach (string file in new[] { Path.Combine(block, "serial"), Path.Combine(block, "device", "serial") })
                {
                    if (File.Exists(file))
                    {
                        serial = File.ReadAllText(file).Trim();
                        break;
                    }
                }
                var disk = new ManagementObject();
                disk.properties["SerialNumber"] = serial;
                disks.Add(disk);
            }
            return disks;
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
