/*
 * Provides the user control for creating or editing a network profile: a name, a network adapter,
 * and either automatic or manual IP and DNS settings. Button and radio clicks are passed to an
 * IAddProfileController, and the public methods LoadData, Enable/Disable group, ProfileAdded and
 * ShowErrors update the form. Setting ID, and the control's Load event, ask the controller to load
 * data for that id. Saving builds a Profile from the controls; Edit mode checks required fields
 * here first, while Insert passes the values on without checks. The Acquire button reads the
 * chosen adapter's live settings through WMI and copies them into the form.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

using Bump.controllers;
using Bump.models;

namespace Bump.views {
    public partial class AddProfileView : UserControl, IAddProfileView {
        public enum FormEditMode { Insert, Edit }

        /// <summary>
        /// Main view and main controller are kept so the control can close its own tab and ask for
        /// the profile list to be reloaded.
        /// </summary>
        private IMainView _mainView;
        private IMainController _mainController;
        /// <summary>
        /// The hosting tab page; LoadData rewrites its caption when an existing profile is shown.
        /// </summary>
        private TabPage _p;
        private IAddProfileController _addProfileController;
        public string MsgError;
        private FormEditMode _editMode;
        private int? _id;

        /// <summary>
        /// Setting the mode also retitles the form, so it needs TitoloLabel, which exists only
        /// after InitializeComponent has run in the constructor.
        /// </summary>
        public FormEditMode EditMode {
            get { return _editMode; }
            set {
                _editMode = value;
                if (_editMode == FormEditMode.Edit) {
                  TitoloLabel.Text = Risorse.EDIT_PROFILE;
                } else {
                    TitoloLabel.Text = Risorse.ADD_NEW_PROFILE;
                }  
            }
        }

        /// <summary>
        /// Assigning an id reloads the form through the controller at once; the Load event reloads
        /// again with the same value.
        /// </summary>
        public int? ID { 
            get { return _id; } 
            set {
                _id = value;
                _addProfileController.LoadDataAction(_id);
            }
        }

        /// <summary>
        /// Holds the group of the profile being edited so Save can write it back unchanged; it is
        /// not shown in any control.
        /// </summary>
        public Group Group { get; set; }

        /// <summary>
        /// The controller is stored before InitializeComponent, so it is ready before any
        /// designer-wired event can fire.
        /// </summary>
        public AddProfileView(IMainView mainView, TabPage p, IMainController mainController, IAddProfileController addProfileController) {
            this._mainView = mainView;
            this._mainController = mainController;
            this._p = p;
            this._addProfileController = addProfileController;
            InitializeComponent();
        }

        /// <summary>
        /// Builds its own AddProfileController bound to this view instead of taking one from the
        /// caller.
        /// </summary>
        public AddProfileView(IMainView mainView, TabPage p, IMainController mainController) {
            this._mainView = mainView;
            this._mainController = mainController;
            this._p = p;
            this._addProfileController = new AddProfileController(this);
            InitializeComponent();
        }

        private void AddProfileView_Load(object sender, EventArgs e){
            _addProfileController.LoadDataAction(ID);
        }

        /// <summary>
        /// With a null profile only the adapter list is filled and the other fields keep their
        /// designer defaults, with both automatic options checked.
        /// </summary>
        public void LoadData(IList<Nic> nics, Profile p) {
            if (p != null)
                _p.Text = Risorse.EDIT + p.Name;
            // DataSource is set before DisplayMember and ValueMember; each item shows its Name,
            // and SelectedValue is its Caption, which is the value stored in Profile.Nic.
            nicComboBox.DataSource = nics;
            //Now set the DisplayMember and ValueMemeber
            nicComboBox.DisplayMember = "Name";
            nicComboBox.ValueMember = "Caption";
            if (p != null) {
                this.ProfileNameTextBox.Text = p.Name;
                // Selects the list entry whose Caption equals p.Nic.
                this.nicComboBox.SelectedValue = p.Nic;
                this.Group = p.Group;
                // For a DHCP profile the manual fields are cleared and locked, so stale addresses
                // are neither shown nor editable.
                if (p.DHCP) {
                    this.autoIPRadioButton.Checked = true;
                    this.manualIPRadioButton.Checked = false;
                    this.IPGroupBox.Enabled = false;
                    this.IPAddressTextBox.Text = "";
                    this.subnetMaskTextBox.Text = "";
                    this.gatewayTextBox.Text = "";
                }
                else  {
                    this.autoIPRadioButton.Checked = false;
                    this.manualIPRadioButton.Checked = true;
                    this.IPGroupBox.Enabled = true;
                    this.IPAddressTextBox.Text = p.IP;
                    this.subnetMaskTextBox.Text = p.Subnet;
                    this.gatewayTextBox.Text = p.Gateway;
                }
                if (p.AutoDns) {
                    this.autoDNSRadioButton.Checked = true;
                    this.manualDNSRadioButton.Checked = false;
                    this.DNSGroupBox.Enabled = false;
                    this.dns1TextBox.Text = "";
                    this.dns2TextBox.Text = "";
                }
                else {
                    this.autoDNSRadioButton.Checked = false;
                    this.manualDNSRadioButton.Checked = true;
                    this.DNSGroupBox.Enabled = true;
                    this.dns1TextBox.Text = p.Dns1;
                    this.dns2TextBox.Text = p.Dns2;
                }
            }
        }
        /// <summary>
        /// Closes the tab without saving anything.
        /// </summary>
        public void Cancel() {
            _mainController.CloseTabAction();
        }

        #region AddIPGroup
        /// <summary>
        /// Enabling the group box enables all the address text boxes inside it.
        /// </summary>
        public void EnableIPGroup() {
            IPGroupBox.Enabled = true;
        }
        public void DisableIPGroup() {
            IPGroupBox.Enabled = false;
        }
        #endregion
        #region AddDNSGroup

        private void manualDNSRadioButton_Click(object sender, EventArgs e){
            _addProfileController.EnableDNSGroupAction();
        }

        public void EnableDNSGroup() {
            DNSGroupBox.Enabled = true;

        }
        public void DisableDNSGroup() {
            DNSGroupBox.Enabled = false;
        }
        #endregion

        private void CancelButton_Click(object sender, EventArgs e) {
            this._addProfileController.CancelAction();
        }
        #region Events
        #region IP RadioButton Events
        private void manualIPRadioButton_Click(object sender, EventArgs e) {
            this._addProfileController.EnableIPGroupAction();
        }

        private void autoIPRadioButton_Click(object sender, EventArgs e) {
            this._addProfileController.DisableIPGroupAction();
        }
        #endregion 
        #region DNS RadioButton Events
        private void autoDNSRadioButton_Click(object sender, EventArgs e) {
            this._addProfileController.DisableDNSGroupAction();
        }
        #endregion

        private void SaveButton_Click(object sender, EventArgs e) {
            // Insert mode sends the profile with ID -1 and the text boxes as typed, even when the
            // automatic options are chosen.
            switch (EditMode) {
                case FormEditMode.Insert: {
                    Profile p = new Profile() {
                        AutoDns = this.autoDNSRadioButton.Checked,
                        DHCP = this.autoIPRadioButton.Checked,
                        Dns1 = this.dns1TextBox.Text,
                        Dns2 = this.dns2TextBox.Text,
                        Gateway = this.gatewayTextBox.Text,
                        Group = this.Group,
                        ID = -1,
                        IP = this.IPAddressTextBox.Text,
                        Name = this.ProfileNameTextBox.Text,
                        Nic = (string)this.nicComboBox.SelectedValue,
                        Subnet = this.subnetMaskTextBox.Text
                    };                     
                    this._addProfileController.AddProfileAction(p);
                } break;
                case FormEditMode.Edit: {
                    // Each problem appends a newline and its message, so two errors, for example
                    // an empty name and no adapter, show as two lines under the heading.
                    string error = "";
                    if (ProfileNameTextBox.Text == "") {
                        error += "\n" + Risorse.INSERT_PROFILE_NAME;
                    } if ((nicComboBox.SelectedValue == null) || ((string)nicComboBox.SelectedValue == "")) {
                        error += "\n" + Risorse.CHOOSE_NETWORK_CARD;
                    } if (manualIPRadioButton.Checked) {
                        if (IPAddressTextBox.Text == "") {
                            error += "\n" + Risorse.INSERT_IP_ADDRESS;
                        } if (subnetMaskTextBox.Text == "") {
                            error += "\n" + Risorse.INSERT_SUBNET_MASK;
                        }
                    } if (manualDNSRadioButton.Checked) {
                        if (dns1TextBox.Text == "") {
                            error += "\n" + Risorse.INSERT_DNS1;
                        }
                    } if (error == "") {
                        // The cast requires ID to hold a value; casting a null int? throws
                        // InvalidOperationException.
                        Profile p = new Profile() {
                            Group = this.Group,
                            ID = (int)this.ID,
                            Name = this.ProfileNameTextBox.Text,
                            Nic = (string)this.nicComboBox.SelectedValue,
                            DHCP = this.autoIPRadioButton.Checked
                        };
                        // In automatic mode the address fields are saved as null, whatever the
                        // disabled text boxes still hold.
                        if (p.DHCP) {
                            p.IP = null;
                            p.Subnet = null;
                            p.Gateway = null;
                        } else {
                            p.IP = this.IPAddressTextBox.Text;
                            p.Subnet = this.subnetMaskTextBox.Text;
                            p.Gateway = this.gatewayTextBox.Text;
                        }
                        p.AutoDns = this.autoDNSRadioButton.Checked;
                        if (p.AutoDns) {
                            p.Dns1 = null;
                            p.Dns2 = null;
                        } else {
                            p.Dns1 = this.dns1TextBox.Text;
                            p.Dns2 = this.dns2TextBox.Text;
                        }
                        // After the edit the tab is closed before the list is reloaded;
                        // ProfileAdded does the same two calls in the opposite order.
                        this._addProfileController.EditProfileAction(p);
                        _mainController.CloseTabAction();
                        _mainController.LoadAction();
                    } else {
                        MessageBox.Show(Risorse.FIX_FOLLOWING_ERRORS + error, Risorse.BUMP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }break;
            }
        }
        public void ProfileAdded() {
            _mainController.LoadAction();
            _mainController.CloseTabAction();
        }

        /// <summary>
        /// An empty dictionary shows nothing; only the values are listed, one per line, and the
        /// keys are ignored.
        /// </summary>
        public void ShowErrors(IDictionary<string, string> errors) {
            if (errors.Count != 0) {
                string e = Risorse.FIX_FOLLOWING_ERRORS;
                foreach (string item in errors.Values)
                    e += "\n" + item;
                MessageBox.Show(e, Risorse.BUMP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AcquireButton_Click(object sender, EventArgs e) {
            // Without a selected adapter there is nothing to read, so the user is prompted to
            // choose one.
            if ((nicComboBox.SelectedValue != null) && ((string)nicComboBox.SelectedValue != "")) {
                // Enumerates every Win32_NetworkAdapterConfiguration instance through WMI and
                // keeps only IP-enabled adapters whose Caption matches the selection; if none
                // matches, the form is left unchanged.
                ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection objMOC = objMC.GetInstances();
                foreach (ManagementObject objMO in objMOC) {
                    if ((bool)objMO["ipEnabled"]) {
                        if ((string)objMO["Caption"] == (string)nicComboBox.SelectedValue) {
                            // For a static adapter the first address and first mask are taken; a
                            // missing gateway array leaves the gateway box as it was.
                            if (!(bool)objMO["DHCPEnabled"]) {
                                String[] ip = (String[])objMO["IPAddress"];
                                IPAddressTextBox.Text = ip[0];
                                String[] subnet = (String[])objMO["IPSubnet"];
                                subnetMaskTextBox.Text = subnet[0];
                                String[] gateway = (String[])objMO["DefaultIPGateway"];
                                if (gateway != null) {
                                    gatewayTextBox.Text = gateway[0];
                                }
                                autoIPRadioButton.Checked = false;
                                manualIPRadioButton.Checked = true;
                                IPGroupBox.Enabled = true;
                            } else {
                                autoIPRadioButton.Checked = true;
                                manualIPRadioButton.Checked = false;
                                IPGroupBox.Enabled = false;
                                IPAddressTextBox.Text = "";
                                subnetMaskTextBox.Text = "";
                                gatewayTextBox.Text = "";
                            }
                            // Any non-null DNS server list switches the form to manual DNS, even
                            // if the servers were set by DHCP.
                            String[] dns = (String[])objMO["DNSServerSearchOrder"];
                            if (dns != null) {
                                autoDNSRadioButton.Checked = false;
                                manualDNSRadioButton.Checked = true;
                                DNSGroupBox.Enabled = true;
                                // Missing entries are blanked; for a list with one server the
                                // first box gets it and the second is cleared.
                                if ((dns.Length > 0) && (dns[0] != null)) {
                                    dns1TextBox.Text = dns[0];
                                } else {
                                    dns1TextBox.Text = "";
                                }
                                if ((dns.Length > 1) && (dns[1] != null)) {
                                    dns2TextBox.Text = dns[1];
                                } else {
                                    dns2TextBox.Text = "";
                                }
                            } else {
                                DNSGroupBox.Enabled = false;
                                autoDNSRadioButton.Checked = true;
                                manualDNSRadioButton.Checked = false;
                                dns1TextBox.Text = "";
                                dns2TextBox.Text = "";
                            }
                        }
                    }
                    // Each WMI object is disposed once it has been inspected, matched or not, and
                    // the collection and class are disposed after the loop.
                    objMO.Dispose();
                }
                objMOC.Dispose();
                objMC.Dispose();
            } else {
                MessageBox.Show(Risorse.CHOOSE_NETWORK_CARD);
            }
        }
    }
}
