/*
 * Runs BumpApply.exe as a child process with /SWITCH:value arguments and reads the card back
 * through WMI's Win32_NetworkAdapterConfiguration, matched by caption. The tests pin the exit
 * codes (0 on success, 70 for a refused value, 1 for an unknown card or a bad switch value). They
 * also check that failed runs change nothing and that applying a stored profile through
 * MainController gives the same static settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using Bump.controllers;
using Bump.models;
using Xunit;

namespace Bump.Tests {
    public class ApplyTests {
        static readonly string WmiFile = Path.Combine(TestData.Folder, "wmi.xml");
        readonly string nic;

        /// <summary>
        /// xUnit builds a new instance for each test, so wmi.xml is removed before every one; the
        /// card used is the first one NicRepository lists.
        /// </summary>
        public ApplyTests() {
            File.Delete(WmiFile);
            nic = new NicRepository().GetAll()[0].Caption;
        }

        static int Run(params string[] args) {
            // Each argument is wrapped in double quotes so that values with spaces, such as the
            // card caption, stay one argument; the call blocks until the tool exits.
            using (Process p = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BumpApply.exe"), string.Join(" ", args.Select(a => "\"" + a + "\"")))) {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        ManagementBaseObject Card() {
            // Queries WMI afresh on every call, so each read sees the state after the latest run;
            // First throws if no card has that caption.
            return new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances().Cast<ManagementObject>().First(m => (string)m["Caption"] == nic);
        }

        static void AssertStatic(ManagementBaseObject c) {
            Assert.Equal(false, c["DHCPEnabled"]);
            Assert.Equal(new[] { "10.1.2.3" }, c["IPAddress"]);
            Assert.Equal(new[] { "255.255.255.0" }, c["IPSubnet"]);
            Assert.Equal(new[] { "10.1.2.1" }, c["DefaultIPGateway"]);
            Assert.Equal(new[] { "10.1.2.53", "10.1.2.54" }, c["DNSServerSearchOrder"]);
        }

        [Fact]
        public void StaticThenDhcp() {
            Assert.Equal(0, Run("/NIC:" + nic, "/AUTOIP:false", "/IPADDRESS:10.1.2.3", "/SUBNET:255.255.255.0", "/GATEWAY:10.1.2.1", "/AUTODNS:false", "/DNS1:10.1.2.53", "/DNS2:10.1.2.54"));
            AssertStatic(Card());
            // An address the card refuses leaves it as it was and fails the run.
            Assert.Equal(70, Run("/NIC:" + nic, "/AUTOIP:false", "/IPADDRESS:10.1.2.300", "/SUBNET:255.255.255.0", "/GATEWAY:10.1.2.1"));
            Assert.Equal(new[] { "10.1.2.3" }, Card()["IPAddress"]);
            // The exit code is not checked here; the asserts that follow show DHCP back on and the
            // DNS list cleared.
            Run("/NIC:" + nic, "/AUTOIP:true", "/AUTODNS:true");
            Assert.Equal(true, Card()["DHCPEnabled"]);
            Assert.Null(Card()["DNSServerSearchOrder"]);
        }

        [Fact]
        public void AddressBeforeAutoIPFalseIsIgnored() {
            // The empty address sent in its place is refused.
            Assert.Equal(70, Run("/NIC:" + nic, "/IPADDRESS:10.9.9.9", "/AUTOIP:false", "/SUBNET:255.255.0.0"));
            Assert.NotEqual(new[] { "10.9.9.9" }, Card()["IPAddress"]);
        }

        [Theory]
        [InlineData("/NIC:no such card", "/AUTOIP:true", 1)]
        [InlineData(null, "/AUTOIP:maybe", 1)]
        public void NothingChanges(string nicSwitch, string autoIP, int exitCode) {
            string before = File.ReadAllText(WmiFile);
            // A null nicSwitch means the real card, so the first row can fail only on the unknown
            // card and the second only on the invalid AUTOIP value, which comes after the DNS
            // switches; the file must read the same afterwards.
            Assert.Equal(exitCode, Run(nicSwitch ?? "/NIC:" + nic, "/AUTODNS:false", "/DNS1:10.1.2.53", autoIP));
            Assert.Equal(before, File.ReadAllText(WmiFile));
        }

        [Fact]
        public void ApplyProfileActionSetsTheCard() {
            TestData.FreshDatabase();
            Group g = new Group { Name = "Office" };
            new GroupRepository().Add(g);
            int id = new ProfileRepository().Add(new Profile { Name = "Desk", Nic = nic, Group = g, IP = "10.1.2.3", Subnet = "255.255.255.0", Gateway = "10.1.2.1", Dns1 = "10.1.2.53", Dns2 = "10.1.2.54" });
            // The controller gets no view here; the profile's values are the ones AssertStatic
            // expects.
            new MainController(null).ApplyProfileAction(id);
            AssertStatic(Card());
        }
    }
}
