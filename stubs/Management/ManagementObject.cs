// Stand-in for WMI (System.Management): Windows Management Instrumentation is not here, and Mono's
// System.Management only throws. It holds what the add-in's machine id uses: a disk's
// VolumeSerialNumber (win32_logicaldisk) and the first processor's processorID (win32_processor),
// both worked out from this machine's identity (/etc/machine-id), so they stay the same on each
// call on one machine and differ between machines.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
    /// <summary>
    /// One WMI instance, named by a path such as win32_logicaldisk.deviceid="C:".
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly string className;
        private PropertyDataCollection properties;

        public ManagementObject(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("A WMI object path is required.", nameof(path));
            }

            int dot = path.IndexOf('.');
            this.className = (dot < 0 ? path : path.Substring(0, dot)).Trim().ToLowerInvariant();
        }

        public PropertyDataCollection Properties
        {
            get
            {
                if (this.properties == null)
                {
                    this.Get();
                }

                return this.properties;
            }
        }

        public object this[string propertyName]
        {
            get { return this.Properties[propertyName].Value; }
        }

        /// <summary>
        /// Binds the object to its instance: reads the properties of its class from this machine.
        /// </summary>
        public void Get()
        {
            string identity = MachineIdentity();
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            switch (this.className)
            {
                case "win32_logicaldisk":
                    values["VolumeSerialNumber"] = identity.Substring(16, 8);
                    break;
                case "win32_processor":
                    values["ProcessorId"] = identity.Substring(0, 16);
                    break;
                default:
                    throw new ArgumentException("Invalid class: " + this.className);
            }

            this.properties = new PropertyDataCollection(values);
        }

        public void Dispose()
        {
            this.properties = null;
        }

        /// <summary>
        /// 32 upper-case hex digits derived from this machine's id (the host name where there is
        /// none).
        /// </summary>
        private static string MachineIdentity()
        {
            string source = Environment.MachineName;
            foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(file))
                {
                    source = File.ReadAllText(file).Trim();
                    break;
                }
            }

            using (MD5 md5 = MD5.Create())
            {
                var hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(source)))
                {
                    hex.Append(b.ToString("X2"));
                }

                return hex.ToString();
            }
        }
    }

    /// <summary>
    /// A WMI class; its instances are the objects of that class on this machine (one each here).
    /// </summary>
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            this.className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instance = new ManagementObject(this.className);
            instance.Get();
            return new ManagementObjectCollection(new[] { instance });
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ManagementObject[] objects;

        internal ManagementObjectCollection(ManagementObject[] objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }
    }

    /// <summary>
    /// The properties of an object, found by name whatever its case, as WMI's are.
    /// </summary>
    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                object value;
                if (!this.values.TryGetValue(propertyName, out value))
                {
                    throw new ArgumentException("Not found: " + propertyName);
                }

                return new PropertyData(value);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            this.Value = value;
        }

        public object Value { get; }
    }
}
