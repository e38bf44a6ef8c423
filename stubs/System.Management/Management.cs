// Stand-in for Windows' WMI (System.Management), whose Mono build throws NotImplementedException.
// It holds only what the program calls. "Win32_SerialPort" lists this machine's serial devices
// from /dev/serial/by-id (Name: the link's name, DeviceID: its path, PNPDeviceID: empty);
// any other class (Win32_Printer) gives no objects.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            var words = this.query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the word after "from" is read; select lists and where clauses are ignored,
            // unlike WMI, which applies them.
            var wmiClass = words.SkipWhile(word => !word.Equals("from", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault();
            var objects = new List<ManagementObject>();

            if (string.Equals(wmiClass, "Win32_SerialPort", StringComparison.OrdinalIgnoreCase) && Directory.Exists("/dev/serial/by-id"))
            {
                foreach (var path in Directory.GetFileSystemEntries("/dev/serial/by-id").OrderBy(path => path))
                {
                    var properties = new Dictionary<string, object>
                    {
                        { "Name", Path.GetFileName(path) },
                        { "DeviceID", path },
                        { "PNPDeviceID", "" },
                    };
                    objects.Add(new ManagementObject(properties));
                }
            }

            return new ManagementObjectCollection(objects);
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            // An unknown property name throws KeyNotFoundException here, while WMI throws
            // ManagementException.
            return this.properties[propertyName];
        }
    }
}
