// Stand-in for WMI (System.Management), which only Windows gives: the instances of
// Win32_NetworkAdapterConfiguration live in one XML file shared by every process (WMI_STANDIN_FILE,
// else LocalApplicationData/WmiStandIn/Win32_NetworkAdapterConfiguration.xml), filled from this
// machine's interfaces when missing. Methods write into that file; the machine's network is never changed.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml.Linq;

namespace System.Management {
    public class InvokeMethodOptions { }

    public class ManagementBaseObject : IDisposable {
        Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// An unknown property name gives null here, unlike WMI, which throws a
        /// ManagementException.
        /// </summary>
        public object this[string name] {
            get { object v; properties.TryGetValue(name, out v); return v; }
            set { properties[name] = value; }
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject {
        int index;

        internal ManagementObject(XElement card, int index) {
            this.index = index;
            foreach (XElement e in card.Elements()) {
                // Elements with children are string arrays; names ending in Enabled are booleans.
                this[e.Name.LocalName] = e.HasElements ? e.Elements().Select(v => v.Value).ToArray()
                    : e.Name.LocalName.EndsWith("Enabled") ? (object)bool.Parse(e.Value) : e.Value;
            }
        }

        /// <summary>
        /// Gives an empty object whatever the method name, where WMI returns an object holding that
        /// method's in-parameters.
        /// </summary>
        public ManagementBaseObject GetMethodParameters(string methodName) {
            return new ManagementBaseObject();
        }

        /// <summary>
        /// The options argument is not read here, unlike WMI, which applies the timeout and context
        /// it carries.
        /// </summary>
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options) {
            ManagementBaseObject result = new ManagementBaseObject();
            // As WMI does, a malformed address refuses the call and leaves the card as it was:
            // 70 an IP or DNS address, 66 a subnet mask, 71 a gateway.
            uint code = methodName == "SetDNSServerSearchOrder" && !Addresses(inParameters["DNSServerSearchOrder"], false)
                || methodName == "EnableStatic" && !Addresses(inParameters["IPAddress"], false) ? 70u
                : methodName == "EnableStatic" && !Addresses(inParameters["SubnetMask"], false) ? 66u
                : methodName == "SetGateways" && !Addresses(inParameters["DefaultIPGateway"], true) ? 71u : 0u;
            result["ReturnValue"] = code;
            if (code != 0) return result;
            XDocument doc = ManagementClass.Load();
            XElement card = doc.Root.Elements().ElementAt(index);
            switch (methodName) {
                case "SetDNSServerSearchOrder": Set(card, "DNSServerSearchOrder", inParameters["DNSServerSearchOrder"]); break;
                case "SetGateways": Set(card, "DefaultIPGateway", inParameters["DefaultIPGateway"]); break;
                case "EnableStatic":
                    Set(card, "IPAddress", inParameters["IPAddress"]);
                    Set(card, "IPSubnet", inParameters["SubnetMask"]);
                    Set(card, "DHCPEnabled", false);
                    break;
                case "EnableDHCP": Set(card, "DHCPEnabled", true); break;
            }
            doc.Save(ManagementClass.FilePath);
            return result;
        }

        /// <summary>
        /// True when every entry is an IPv4 address in dotted form, or empty where allowed; a null list passes.
        /// </summary>
        static bool Addresses(object value, bool emptyAllowed) {
            IPAddress address;
            return value == null || ((string[])value).All(v => emptyAllowed && v == "" || v.Split('.').Length == 4 && IPAddress.TryParse(v, out address));
        }

        /// <summary>
        /// A null value leaves the property out of the card.
        /// </summary>
        internal static void Set(XElement card, string name, object value) {
            string[] a = value as string[];
            XElement e = value == null ? null : new XElement(name, a != null ? a.Select(v => new XElement("Value", v)) : value);
            if (card.Element(name) != null) card.Element(name).ReplaceWith(e); else card.Add(e);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable {
        internal List<ManagementObject> items;
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public void Dispose() { }
    }

    public class ManagementClass : IDisposable {
        /// <summary>
        /// The path is ignored: every ManagementClass yields the adapter configurations from the
        /// file, whereas WMI returns the instances of whatever class the path names.
        /// </summary>
        public ManagementClass(string path) { }

        public void Dispose() { }

        internal static string FilePath {
            get {
                return Environment.GetEnvironmentVariable("WMI_STANDIN_FILE") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WmiStandIn", "Win32_NetworkAdapterConfiguration.xml");
            }
        }

        public ManagementObjectCollection GetInstances() {
            return new ManagementObjectCollection { items = Load().Root.Elements().Select((c, i) => new ManagementObject(c, i)).ToList() };
        }

        internal static XDocument Load() {
            if (!File.Exists(FilePath)) {
                XElement root = new XElement("Win32_NetworkAdapterConfiguration");
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces()) {
                    IPInterfaceProperties p = n.GetIPProperties();
                    UnicastIPAddressInformation[] v4 = p.UnicastAddresses.Where(u => u.Address.AddressFamily == AddressFamily.InterNetwork).ToArray();
                    IPv4InterfaceProperties ip4 = p.GetIPv4Properties();
                    XElement card = new XElement("Card");
                    Action<string, object> set = (name, value) => ManagementObject.Set(card, name, value);
                    set("Caption", "[" + ip4.Index.ToString("D8") + "] " + n.Name);
                    set("ServiceName", n.Name);
                    set("MACAddress", string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))));
                    set("IPEnabled", v4.Length > 0);
                    // Mono on Linux always reports false here.
                    set("DHCPEnabled", ip4.IsDhcpEnabled);
                    set("IPAddress", Strings(v4.Select(u => u.Address)));
                    set("IPSubnet", Strings(v4.Select(u => u.IPv4Mask)));
                    set("DefaultIPGateway", Strings(p.GatewayAddresses.Select(g => g.Address)));
                    set("DNSServerSearchOrder", Strings(p.DnsAddresses));
                    root.Add(card);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                new XDocument(new XComment(" Stand-in for WMI: one Win32_NetworkAdapterConfiguration per Card; a property with Value children is a string array, a missing one is null. Edit freely. "), root).Save(FilePath);
            }
            return XDocument.Load(FilePath);
        }

        static string[] Strings(IEnumerable<IPAddress> addresses) {
            string[] a = addresses.Where(x => x.AddressFamily == AddressFamily.InterNetwork).Select(x => x.ToString()).ToArray();
            return a.Length > 0 ? a : null;
        }
    }
}
