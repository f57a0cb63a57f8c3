/*
 * Starts the update service on port 18091 with version 2.1 and a download address, then checks
 * that the DownloadVersion SOAP proxy, pointed at that port, returns both values.
 */
using System;
using System.Diagnostics;
using Bump.info.renlalin.www;
using Xunit;

namespace Bump.Tests {
    public class UpdateTests {
        [Fact]
        public void ProxyGetsVersionAndAddressFromService() {
            Process s = Process.Start(new ProcessStartInfo("sh", AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs/UpdateService/start.sh 2.1 http://example.test/setup.exe 18091") { UseShellExecute = false, RedirectStandardOutput = true });
            // The start script prints the service's process ID as its first output line and exits,
            // leaving the service running until it is killed in finally.
            int pid = int.Parse(s.StandardOutput.ReadLine());
            s.WaitForExit();
            try {
                DownloadVersion d = new DownloadVersion { Url = "http://localhost:18091/DownloadVersion.asmx" };
                Assert.Equal("2.1", d.CurrentVersion("BUMP"));
                Assert.Equal("http://example.test/setup.exe", d.DownloadAddress("BUMP"));
            } finally {
                Process.GetProcessById(pid).Kill();
            }
        }
    }
}
