using System;
using System.Reflection;
using System.Windows.Forms;

using Bump.controllers;

namespace Bump.views {
    public partial class AboutView : Form, IAboutView {
        private AboutController _aboutController;

        public AboutView() {
            _aboutController = new AboutController(this);
            InitializeComponent();
        }

        private void AboutView_Load(object sender, EventArgs e) {
            _aboutController.LoadAction();
        }

        private void OKButton_Click(object sender, EventArgs e) {
            _aboutController.CloseAction();
        }

        /// <summary>
        /// Fills the program's name and version into the texts from the resources: the title
        /// ({0} name, {1} version) and the version label ({0} version).
        /// </summary>
        public void LoadData() {
            AssemblyName n = Assembly.GetExecutingAssembly().GetName();
            NameLabel.Text = n.Name;
            VersionLabel.Text = String.Format(VersionLabel.Text, n.Version);
            Text = String.Format(Text, n.Name, n.Version);
        }

        public void CloseForm() {
            Close();
        }
    }
}
