/*
 * Lists the network adapters that have IP enabled by querying the WMI class
 * Win32_NetworkAdapterConfiguration. For each such adapter it copies the caption, service name and
 * MAC address as strings into a Nic. It disposes every WMI object it touched.
 */
using System.Collections.Generic;
using System.Management;

namespace Bump.models {
    public class NicRepository: INicRepository{
        public IList<Nic> GetAll() {
            IList<Nic> result = new List<Nic> ();
            ManagementClass manager = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = manager.GetInstances();

            foreach (ManagementObject objMO in objMOC) {

                if ((bool)objMO["ipEnabled"] == true) {
                    result.Add(new Nic() { Caption = objMO["Caption"].ToString(), Service = objMO["ServiceName"].ToString(), MAC = objMO["MACAddress"].ToString() });
                    
                }
                objMO.Dispose();
            }
            objMOC.Dispose();
            manager.Dispose();
            return result;
        }
    }
}
