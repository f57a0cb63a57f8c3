/*
 * Reads slash-style switches from the command line, then uses WMI to reconfigure each IP-enabled
 * network adapter whose caption matches the /NIC: value. For each match, the DNS server list is
 * set first, then either DHCP or a static address with a default gateway. Failures are written to
 * standard error and reported through the process exit code.
 */
using System;
using System.Management;

namespace BumpApply
{
    class Program
    {
        static void Main(string[] args)
        {
            // Both modes start as automatic, so if no /AUTOIP: or /AUTODNS: switch is given, DHCP
            // and automatic DNS are used; the address, mask, gateway and DNS strings stay empty.
            bool m_autoIP = true;
            string m_IPAddress = "";
            string m_SubnetMask = "";
            string m_Gateway = "";
            bool m_autoDNS = true;
            string m_DNS1 = "";
            string m_DNS2 = "";
            string m_NIC = "";

            int subChr;
            // Each argument is tested against every switch in turn, and a later occurrence of the
            // same switch overwrites an earlier one.
            foreach (string a in args)
            {
                if (a.IndexOf("/NIC:") >= 0)
                {
                    subChr = a.IndexOf("/NIC:");
                    // The tag may appear anywhere in the argument. Everything from the tag onward
                    // is kept, and every copy of the tag is removed, so "/NIC:Intel Ethernet"
                    // gives "Intel Ethernet".
                    m_NIC = a.Substring(subChr).Replace("/NIC:", "");
                }
                if (a.IndexOf("/AUTOIP:") >= 0)
                {
                    subChr = a.IndexOf("/AUTOIP:");
                    // Boolean.Parse accepts only "true" or "false" in any letter case; any other
                    // value throws FormatException and stops the tool before any adapter is
                    // touched.
                    m_autoIP = Boolean.Parse(a.Substring(subChr).Replace("/AUTOIP:", ""));
                }
                // The flag is read as each argument is reached. /AUTOIP:false must come before
                // /IPADDRESS:, /SUBNET: and /GATEWAY:, or those switches are skipped while the
                // flag is still true.
                if (!m_autoIP)
                {
                    if (a.IndexOf("/IPADDRESS:") >= 0)
                    {
                        subChr = a.IndexOf("/IPADDRESS:");
                        m_IPAddress = a.Substring(subChr).Replace("/IPADDRESS:", "");
                    }
                    if (a.IndexOf("/SUBNET:") >= 0)
                    {
                        subChr = a.IndexOf("/SUBNET:");
                        m_SubnetMask = a.Substring(subChr).Replace("/SUBNET:", "");
                    }
                    if (a.IndexOf("/GATEWAY:") >= 0)
                    {
                        subChr = a.IndexOf("/GATEWAY:");
                        m_Gateway = a.Substring(subChr).Replace("/GATEWAY:", "");
                    }
                }
                if (a.IndexOf("/AUTODNS:") >= 0)
                {
                    subChr = a.IndexOf("/AUTODNS:");
                    m_autoDNS = Boolean.Parse(a.Substring(subChr).Replace("/AUTODNS:", ""));
                }
                // The same ordering holds here: /AUTODNS:false must come before /DNS1: and /DNS2:.
                if (!m_autoDNS)
                {
                    if (a.IndexOf("/DNS1:") >= 0)
                    {
                        subChr = a.IndexOf("/DNS1:");
                        m_DNS1 = a.Substring(subChr).Replace("/DNS1:", "");
                    }
                    if (a.IndexOf("/DNS2:") >= 0)
                    {
                        subChr = a.IndexOf("/DNS2:");
                        m_DNS2 = a.Substring(subChr).Replace("/DNS2:", "");
                    }
                }
            }
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = mc.GetInstances();
            bool found = false;

            foreach (ManagementObject objMO in objMOC)
            {
                // Only adapters whose Caption equals /NIC: exactly are changed; a non-matching
                // name leaves every adapter untouched and the tool exits with code 1.
                if ((bool)objMO["IPEnabled"] && ((string)objMO["Caption"] == m_NIC))
                {
                    found = true;
                    ManagementBaseObject objNewDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");

                    if (m_autoDNS)
                    {
                        // A null search order clears the static DNS list on the adapter.
                        objNewDNS["DNSServerSearchOrder"] = null;
                    }
                    else
                    {
                        // If /DNS2: is missing, a one-entry list holding /DNS1: is sent, even when
                        // /DNS1: is itself empty.
                        if (m_DNS2 == null || m_DNS2 == "")
                        {
                            objNewDNS["DNSServerSearchOrder"] = new String[] { m_DNS1 };
                        }
                        else
                        {
                            objNewDNS["DNSServerSearchOrder"] = new String[] { m_DNS1, m_DNS2 };
                        }
                    }
                    // DNS is applied before the address, so it changes even if the addressing step
                    // later fails; a failing call's return code becomes the exit code.
                    Check("SetDNSServerSearchOrder", objMO.InvokeMethod("SetDNSServerSearchOrder", objNewDNS, null));

                    ManagementBaseObject objTCP = null;
                    ManagementBaseObject objNewGateway = null;

                    // These parameter objects are filled even in DHCP mode, but they are passed to
                    // WMI only in the static branch below.
                    objTCP = objMO.GetMethodParameters("EnableStatic");
                    objNewGateway = objMO.GetMethodParameters("SetGateways");

                    objNewGateway["DefaultIPGateway"] = new string[] { m_Gateway };
                    objNewGateway["GatewayCostMetric"] = new Int32[] { 1 };

                    objTCP["IPAddress"] = new string[] { m_IPAddress };
                    objTCP["SubnetMask"] = new string[] { m_SubnetMask };

                    if (m_autoIP)
                    {
                        Check("EnableDHCP", objMO.InvokeMethod("EnableDHCP", null, null));
                    }
                    else
                    {
                        // The static address is applied before the gateway. Each call is checked
                        // on its own, so a failed address does not stop the gateway call.
                        Check("EnableStatic", objMO.InvokeMethod("EnableStatic", objTCP, null));
                        Check("SetGateways", objMO.InvokeMethod("SetGateways", objNewGateway, null));
                    }
                }
            }
            // found stays false unless some adapter matched, so an exit code of 1 here means
            // nothing was changed.
            if (!found)
            {
                Console.Error.WriteLine("No IP-enabled network card has the caption " + m_NIC);
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// WMI answers 0, or 1 when a restart is needed; any other code means the adapter refused
        /// the change, and it is reported and kept as the exit code.
        /// </summary>
        static void Check(string method, ManagementBaseObject result)
        {
            // ReturnValue is unboxed as uint. For example, 0 and 1 pass, while 66 is printed and
            // becomes exit code 66, and a later failure overwrites it.
            uint code = (uint)result["ReturnValue"];
            if (code > 1)
            {
                Console.Error.WriteLine(method + " failed with code " + code);
                Environment.ExitCode = (int)code;
            }
        }
    }
}
