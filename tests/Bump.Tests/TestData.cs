using System;
using System.IO;
using Bump.models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bump.Tests {
    /// <summary>
    /// Points the user's local application data (and so Bump\Data.sdf) and the WMI stand-in's
    /// file at a temporary folder, and gives each test a fresh copy of the shipped database.
    /// </summary>
    public static class TestData {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "bump-tests-" + Guid.NewGuid().ToString("N"));

        static TestData() {
            Directory.CreateDirectory(Path.Combine(Folder, "Bump"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            Environment.SetEnvironmentVariable("WMI_STANDIN_FILE", Path.Combine(Folder, "wmi.xml"));
            // No update service answers here, so the start's silent check fails at once.
            Properties.Settings.Default["Bump_info_renlalin_www_DownloadVersion"] = "http://localhost:1/DownloadVersion.asmx";
        }

        public static string UserDatabase {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bump", "Data.sdf"); }
        }

        /// <summary>
        /// Closes the session factory and lays a fresh copy of the shipped empty database.
        /// </summary>
        public static void FreshDatabase() {
            SessionFactory.Current.Close();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.sdf"), UserDatabase, true);
        }
    }
}
