using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Bump.views;

namespace Bump {
    static class Program {
        /// <summary>
        /// The saved language, when there is one, becomes the UI culture before any form is built.
        /// </summary>
        [STAThread]
        static void Main() {
            string language = Properties.Settings.Default.Language;
            if (!string.IsNullOrEmpty(language)) {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainView());
        }
    }
}
