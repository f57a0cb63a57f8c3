/*
 * Holds a profile's addressing settings (DHCP flag, IP, subnet, gateway, DNS choice and servers)
 * with its Nic and Group, and compares profiles by all eleven properties.
 */
using System;
using System.Reflection;

namespace Bump.models
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class Profile
    {
        /// <summary>
        /// A null or non-Profile argument is unequal; otherwise the properties are checked in turn
        /// and the first mismatch returns false, so profiles differing only in Dns2 stop at the
        /// Dns2 check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            Profile p = obj as Profile;
            if (p == null) return false; //not a profile object
            else  //check everything
            {
                if (!AutoDns.Equals(p.AutoDns)) return false;
                if (!DHCP.Equals(p.DHCP)) return false;
                // String != compares text, so separate instances with the same text match, and
                // null matches only null.
                if (Dns1 != p.Dns1) return false;
                if (Dns2 != p.Dns2) return false;
                if (Gateway != p.Gateway) return false;
                // Two null groups match, a null group never matches a set one, and otherwise
                // Group's own Equals decides.
                if (!(Group != null ? Group.Equals(p.Group) : p.Group == null)) return false;
                if (!ID.Equals(p.ID)) return false;
                if (IP != p.IP) return false;
                if (Name != p.Name) return false;
                if (Nic != p.Nic) return false;
                if (Subnet != p.Subnet) return false;
                return true;
            }
        }

        /// <summary>
        /// Runs the same checks as the object overload, so both agree for a Profile argument.
        /// </summary>
        public virtual bool Equals(Profile p)
        {
            if (p == null) return false;
            else
            {
                if (!AutoDns.Equals(p.AutoDns)) return false;
                if (!DHCP.Equals(p.DHCP)) return false;
                if (Dns1 != p.Dns1) return false;
                if (Dns2 != p.Dns2) return false;
                if (Gateway != p.Gateway) return false;
                if (!(Group != null ? Group.Equals(p.Group) : p.Group == null)) return false;
                if (!ID.Equals(p.ID)) return false;
                if (IP != p.IP) return false;
                if (Name != p.Name) return false;
                if (Nic != p.Nic) return false;
                if (Subnet != p.Subnet) return false;
                return true;
            }
        }

        /// <summary>
        /// XORs the hashes of all eleven properties, counting a null reference as 0; as every
        /// property is settable, the hash changes whenever one does.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode() ^ AutoDns.GetHashCode() ^ DHCP.GetHashCode() ^
                (Dns1 != null ? Dns1.GetHashCode() : 0) ^ (Dns2 != null ? Dns2.GetHashCode() : 0) ^ (Gateway != null ? Gateway.GetHashCode() : 0) ^
                (Group != null ? Group.GetHashCode() : 0) ^ (IP != null ? IP.GetHashCode() : 0) ^ (Name != null ? Name.GetHashCode() : 0) ^
                (Nic != null ? Nic.GetHashCode() : 0) ^ (Subnet != null ? Subnet.GetHashCode() : 0);
        }

        public virtual int ID { get; set; }
        public virtual string Name { get; set; }
        public virtual string Nic { get; set; }
        public virtual Boolean DHCP { get; set; }
        public virtual String IP { get; set; }
        public virtual String Subnet { get; set; }
        public virtual String Gateway { get; set; }
        public virtual Boolean AutoDns { get; set; }
        public virtual String Dns1 { get; set; }
        public virtual String Dns2 { get; set; }
        public virtual Group Group { get; set; }
    }
}
