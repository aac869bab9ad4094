// Stand-in for Windows Management Instrumentation (WMI), which Mono does not have: only what GaoKao.Tool calls.
// Its machine is the text file wmi.txt in the program's folder, one instance property a line:
//   <object path> <Property>=<value>
// for example "Win32_Processor ProcessorId=BFEBFBFF000906EA" or
// "win32_logicaldisk.deviceid="d:" VolumeSerialNumber=1A2B3C4D". No wmi.txt: no instances.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// A WMI class: its instances are the lines of wmi.txt whose path starts with its name, case ignored.
    /// </summary>
    public class ManagementClass
    {
        private string path;

        /// <summary>
        /// The class with that name.
        /// </summary>
        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The property names that the class's instances carry, with no value.
        /// </summary>
        public PropertyDataCollection Properties
        {
            get
            {
                PropertyDataCollection properties = new PropertyDataCollection();
                foreach (ManagementObject mo in GetInstances())
                {
                    foreach (PropertyData property in mo.Properties)
                    {
                        properties.Add(property.Name, null);
                    }
                }
                return properties;
            }
        }

        /// <summary>
        /// One object for each path of wmi.txt that starts with the class's name.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            HashSet<string> paths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] line in ManagementObject.ReadLines())
            {
                if (line[0].StartsWith(path, StringComparison.OrdinalIgnoreCase) && paths.Add(line[0]))
                {
                    moc.list.Add(new ManagementObject(line[0]));
                }
            }
            return moc;
        }
    }

    /// <summary>
    /// A WMI object: the lines of wmi.txt with its path, case ignored.
    /// </summary>
    public class ManagementObject
    {
        private string path;
        private PropertyDataCollection properties;

        /// <summary>
        /// The object at that path, read by Get().
        /// </summary>
        public ManagementObject(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The object's properties with their values.
        /// </summary>
        public PropertyDataCollection Properties
        {
            get
            {
                if (properties == null)
                {
                    Get();
                }
                return properties;
            }
        }

        /// <summary>
        /// Reads the object; throws ManagementException("Not found") when no line has its path.
        /// </summary>
        public void Get()
        {
            PropertyDataCollection found = new PropertyDataCollection();
            foreach (string[] line in ReadLines())
            {
                if (string.Equals(line[0], path, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(line[1], line[2]);
                }
            }
            if (found.Count == 0)
            {
                throw new ManagementException("Not found");
            }
            properties = found;
        }

        /// <summary>
        /// The value of one property.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return Properties[propertyName].Value;
        }

        internal static List<string[]> ReadLines()
        {
            List<string[]> lines = new List<string[]>();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.txt");
            if (File.Exists(file))
            {
                foreach (string text in File.ReadAllLines(file))
                {
                    int space = text.IndexOf(' ');
                    int equals = text.IndexOf('=', space + 1);
                    if (space > 0 && equals > space)
                    {
                        lines.Add(new string[] { text.Substring(0, space), text.Substring(space + 1, equals - space - 1), text.Substring(equals + 1) });
                    }
                }
            }
            return lines;
        }
    }

    /// <summary>
    /// The objects of a class.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        internal List<ManagementObject> list = new List<ManagementObject>();

        /// <summary>
        /// Goes through the objects.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// Properties by name, in the order first read.
    /// </summary>
    public class PropertyDataCollection : IEnumerable
    {
        private List<PropertyData> list = new List<PropertyData>();

        /// <summary>
        /// The property with that name; throws ManagementException("Not found") when there is none.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                foreach (PropertyData property in list)
                {
                    if (string.Equals(property.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        return property;
                    }
                }
                throw new ManagementException("Not found");
            }
        }

        internal int Count
        {
            get { return list.Count; }
        }

        internal void Add(string name, object value)
        {
            foreach (PropertyData property in list)
            {
                if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }
            list.Add(new PropertyData(name, value));
        }

        /// <summary>
        /// Goes through the properties.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// One property: its name and value.
    /// </summary>
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// The property's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The property's value; null on a class.
        /// </summary>
        public object Value { get; private set; }
    }

    /// <summary>
    /// What WMI throws, for example for an object that is not there.
    /// </summary>
    public class ManagementException : Exception
    {
        /// <summary>
        /// An exception with that message.
        /// </summary>
        public ManagementException(string message) : base(message)
        {
        }
    }
}
