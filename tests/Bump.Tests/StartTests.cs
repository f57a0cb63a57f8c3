/*
 * Checks the main window's state on a fresh, empty database, and that the program's strings follow
 * the thread's UI culture.
 */
using System.Globalization;
using System.Threading;
using Bump.views;
using Xunit;

namespace Bump.Tests {
    public class StartTests {
        [Fact]
        public void StartShowsTheListTabAndAnEmptyTreeWithGroupCommandsOff() {
            TestData.FreshDatabase();
            using (MainView view = new MainView()) {
                view.Show();
                Assert.Equal("Bump - ver. " + typeof(MainView).Assembly.GetName().Version, view.Text);
                Assert.Equal(Risorse.REGISTERED_PROFILES, view.MainTabControl.TabPages[0].Text);
                Assert.Empty(view.ProfilesTreeView.Nodes);
                // With the tree empty, the edit and delete group buttons start disabled.
                Assert.False(view.EditGroupStripButton.Enabled);
                Assert.False(view.DelGroupStripButton.Enabled);
                // Close tab keeps the list tab.
                view.CloseTab();
                Assert.Equal(1, view.MainTabControl.TabCount);
            }
        }

        [Fact]
        public void UnderItalianTheProgramsStringsAreItalianAndUnderEnglishEnglish() {
            // The culture is saved here and restored in finally, so later tests run under the
            // original one.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                Assert.Equal("Pronto", Risorse.READY);
                // A new view is built under each culture, and its Exit menu text is checked.
                using (MainView view = new MainView()) {
                    Assert.Equal("&Esci", view.exitToolStripMenuItem.Text);
                }
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal("Ready", Risorse.READY);
                using (MainView view = new MainView()) {
                    Assert.Equal("E&xit", view.exitToolStripMenuItem.Text);
                }
            } finally {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
