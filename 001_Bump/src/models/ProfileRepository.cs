/*
 * Stores, reads, changes and removes profiles through NHibernate, and applies a stored profile by
 * running a separate program. Every data call opens its own session from SessionFactory.Current
 * and its own transaction, and commits it before the session closes. Apply reads the profile
 * through GetByID, so it always uses the values last committed, not any unsaved edit in a view.
 */
using System;
using System.Diagnostics;
using System.IO;
using NHibernate;

namespace Bump.models {
    public class ProfileRepository : IProfileRepository {
        public int Add(Profile p) {
            var result = -1;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // Save returns the generated identifier as an object; the cast needs the
                    // mapped id to be an int.
                    result = (int)session.Save(p);
                    // Disposing the transaction without this commit would roll the insert back.
                    transaction.Commit();
                }
            }
            return result;
        }

        /// <summary>
        /// The profile's group is loaded before the session closes, so the view can keep it.
        /// </summary>
        public Profile GetByID(int id) {
            Profile result = null;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // Get gives null when no row has this id, hence the check before touching the
                    // group.
                    result = session.Get<Profile>(id);
                    if (result != null) {
                        NHibernateUtil.Initialize(result.Group);
                    }
                    transaction.Commit();
                }
            }
            return result;
        }

        public void Edit(Profile p) {
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // SaveOrUpdate updates the row with p's ID; a profile whose id still has its
                    // unsaved value would be inserted instead.
                    session.SaveOrUpdate(p);
                    transaction.Commit();
                }
            }
        }

        public void Del(int profileid) {
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    session.Delete(session.Get<Profile>(profileid));
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs BumpApply.exe from the program's folder with the stored profile's switches, in the
        /// order BumpApply reads them, as administrator, and waits for it to end.
        /// </summary>
        public void Apply(int idProfile) {
            Profile p = GetByID(idProfile);
            // Each switch is quoted so a value with spaces stays one argument, and bool.ToString
            // gives "True", lowered to "true". A card "eth0" with DHCP and automatic DNS gives
            // "/NIC:eth0" "/AUTOIP:true" "/AUTODNS:true".
            string arguments = "\"/NIC:" + p.Nic + "\" \"/AUTOIP:" + p.DHCP.ToString().ToLower() + "\"";
            if (!p.DHCP) {
                // An empty gateway still goes out, as "/GATEWAY:" with nothing after it.
                arguments += " \"/IPADDRESS:" + p.IP + "\" \"/SUBNET:" + p.Subnet + "\" \"/GATEWAY:" + p.Gateway + "\"";
            }
            arguments += " \"/AUTODNS:" + p.AutoDns.ToString().ToLower() + "\"";
            if (!p.AutoDns) {
                arguments += " \"/DNS1:" + p.Dns1 + "\" \"/DNS2:" + p.Dns2 + "\"";
            }
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BumpApply.exe"), arguments);
            // The runas verb asks Windows for elevation; if the user refuses it, Process.Start
            // throws.
            startInfo.Verb = "runas";
            using (Process process = Process.Start(startInfo)) {
                // Blocks the caller until BumpApply ends; its exit code is not read.
                process.WaitForExit();
            }
        }
    }
}
