// Stand-in for WMI (System.Management): Mono's System.Management throws NotImplementedException, and the licence
// machine id (LicenseManager.GetMachineId, Util.GetMBId) and Form1.ReadHardwareInfo query it at start. Compiled into
// the program under the same full names, it answers the WMI classes the program names from this machine:
// Win32_BaseBoard (board serial from /sys/class/dmi/id/board_serial, null when unreadable), Win32_IDEController (the
// disks under /sys/block, with their serials), Win32_NetworkAdapterConfiguration and Win32_NetworkAdapter (from
// NetworkInterface), with a plain "Prop=Value" WHERE. Any other class is refused with ManagementException, as WMI
// refuses a class it does not know; a query text it cannot read gets no objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, object> values;
        internal PropertyDataCollection(Dictionary<string, object> values) { this.values = values; }
        public PropertyData this[string propertyName]
        {
            get
            {
                if (!values.TryGetValue(propertyName, out object v)) throw new ManagementException("Not found");
                return new PropertyData(propertyName, v);
            }
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> values;
        internal ManagementBaseObject(Dictionary<string, object> values) { this.values = values; }
        public PropertyDataCollection Properties => new PropertyDataCollection(values);
        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> values) : base(values) { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementBaseObject> items;
        internal ManagementObjectCollection(List<ManagementBaseObject> items) { this.items = items; }
        public int Count => items.Count;
        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(items);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            readonly List<ManagementBaseObject> items;
            int index = -1;
            internal ManagementObjectEnumerator(List<ManagementBaseObject> items) { this.items = items; }
            public ManagementBaseObject Current => items[index];
            object IEnumerator.Current => Current;
            public bool MoveNext() => ++index < items.Count;
            public void Reset() { index = -1; }
            public void Dispose() { }
        }
    }

    public class ManagementObjectSearcher
    {
        readonly string query;
        public ManagementObjectSearcher(string queryString) { query = queryString; }

        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query ?? "", @"^\s*select\s+.+?\s+from\s+(\w+)\s*(?:where\s+(\w+)\s*=\s*'?([^']*?)'?\s*)?$", RegexOptions.IgnoreCase);
            if (!m.Success) return new ManagementObjectCollection(new List<ManagementBaseObject>());
            IEnumerable<ManagementBaseObject> found = Machine.Instances(m.Groups[1].Value);
            if (m.Groups[2].Success)
                found = found.Where(o => o.values.TryGetValue(m.Groups[2].Value, out object v) && string.Equals(Convert.ToString(v), m.Groups[3].Value, StringComparison.OrdinalIgnoreCase));
            return new ManagementObjectCollection(found.ToList());
        }
    }

    public class ManagementClass
    {
        readonly string className;
        public ManagementClass(string path) { className = path; }
        public ManagementObjectCollection GetInstances() => new ManagementObjectCollection(Machine.Instances(className).ToList());
    }

    /// <summary>The WMI classes this machine can answer.</summary>
    static class Machine
    {
        static string Read(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; }
            catch (Exception) { return null; }   // e.g. readable by root only
        }

        static ManagementObject Instance(params (string, object)[] props) =>
            new ManagementObject(props.ToDictionary(p => p.Item1, p => p.Item2, StringComparer.OrdinalIgnoreCase));

        internal static IEnumerable<ManagementBaseObject> Instances(string wmiClass)
        {
            switch ((wmiClass ?? "").ToLowerInvariant())
            {
                case "win32_baseboard":
                    string serial = Read("/sys/class/dmi/id/board_serial");
                    return new[] { Instance(("SerialNumber", string.IsNullOrEmpty(serial) ? null : serial)) };
                case "win32_idecontroller":
                    if (!Directory.Exists("/sys/block")) return new ManagementBaseObject[0];
                    return Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device"))).OrderBy(d => d)
                        .Select(d => (ManagementBaseObject)Instance(
                            ("SerialNumber", Read(Path.Combine(d, "serial")) ?? Read(Path.Combine(d, "device", "serial"))),
                            ("Caption", Read(Path.Combine(d, "device", "model")) ?? Path.GetFileName(d)))).ToList();
                case "win32_networkadapterconfiguration":
                case "win32_networkadapter":
                    return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .Select((n, i) => (ManagementBaseObject)Instance(
                            ("Name", "[" + i.ToString("00000000") + "] " + n.Description),
                            ("SystemName", Environment.MachineName),
                            ("IPEnabled", n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Count > 0),
                            ("NetConnectionStatus", n.OperationalStatus == OperationalStatus.Up ? 2 : 7),
                            ("MACAddress", string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")))))).ToList();
                default:
                    throw new ManagementException("Invalid class");
            }
        }
    }
}
