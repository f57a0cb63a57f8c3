using System;
using System.Management;
using System.Reflection;

namespace Bump.models {
    [Obfuscation( 
        Feature = "renaming", 
        ApplyToMembers = true)]
    public class Nic 
    {

        /// <summary>
        ///For the WMI class Win32_NetworkAdapterConfiguration this caption is
        ///[00000000] NomenInterfata.
        ///00000000 = indexul interfetei.
        ///NomeInterfata este numele interfetei.
        /// </summary>
        public string Caption { get; set; }
        public string Service { get; set; }
        public string MAC { get; set; }

        /// <summary>
        /// Assumes Caption always holds a "]" followed by one separator character, so "[00000001]
        /// Adapter" yields "Adapter".
        /// </summary>
        public string Name { get {
                var index = this.Caption.IndexOf("]");
                // With no "]" the index is -1 and Substring(1) drops only the first character; a
                // null Caption throws.
                return Caption.Substring(index + 2);
            }
        }

        public override bool Equals(object obj) {
            if (obj == null) 
                        return false;

            Nic p = obj as Nic;
            if (p == null) 

                return false;

            // Equality is by value on Caption, MAC and Service, matching GetHashCode below, so two
            // reads of the same adapter compare equal.
            return (this.Caption == p.Caption) && (this.MAC == p.MAC) && (this.Service == p.Service);

        }
        // use the NHiberante's advice about the Equals method.
        public virtual bool Equals(Nic p) {
            // If parameter is null return false:
            if (p == null)  {
                return false;
            }

            // Return true if the fields match:
            return (this.Caption == p.Caption) && (this.MAC == p.MAC) && (this.Service == p.Service);
        }
        public override int GetHashCode() {
            // Null fields contribute 0 so adapters without a MAC or service name still hash
            // without throwing.
            return (Caption != null ? Caption.GetHashCode() : 0) ^
                (MAC != null ? MAC.GetHashCode() : 0) ^ 
                (Service != null ? Service.GetHashCode() : 0);
        }
    }
   
}
