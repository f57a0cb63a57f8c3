/*
 * Shows every group's profiles in a details list, loading them through its controller when the
 * control loads. Choosing or double-clicking an item passes the item's key to MainView, so
 * MainView must be set before the user can pick an item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Bump.controllers;
using Bump.models;

namespace Bump.views {
    /// <summary>
    /// Every group's profiles under the group's heading. Each item's Name is the key the groups
    /// tree uses for the profile, "P" + ID.
    /// </summary>
    public partial class ProfilesListView : UserControl, IProfilesListView {
        private IExistingsProfileslistViewController _controller;

        public MainView MainView { get; set; }

        public ProfilesListView() {
            _controller = new ExistingsProfilesListController(this);
            InitializeComponent();
        }

        private void ProfilesListView_Load(object sender, EventArgs e) {
            ProfilesListView_Load();
        }

        /// <summary>
        /// Public so the list can be reloaded from outside, without a Load event.
        /// </summary>
        public void ProfilesListView_Load() {
            _controller.LoadDataAction();
        }

        public void LoadData(IList<Group> groups) {
            // Both collections are cleared first, so a reload doesn't duplicate groups or items.
            ProfilesList.Items.Clear();
            ProfilesList.Groups.Clear();
            foreach (Group g in groups) {
                // Group 3 gets the key "G3"; its profile 7 becomes item "P7", with the profile's
                // name as text, the card in the second column and no image (-1).
                ListViewGroup lg = ProfilesList.Groups.Add("G" + g.ID, g.Name);
                foreach (Profile p in g.Profiles) {
                    ListViewItem item = ProfilesList.Items.Add("P" + p.ID, p.Name, -1);
                    item.SubItems.Add(p.Nic);
                    item.Group = lg;
                }
            }
        }

        private void ProfilesList_SelectedIndexChanged(object sender, EventArgs e) {
            // The event also fires when the selection is cleared, when the count is 0 and nothing
            // is passed on.
            if (ProfilesList.SelectedItems.Count > 0) {
                MainView.SelectProfile(ProfilesList.SelectedItems[0].Name);
            }
        }

        private void ProfilesList_DoubleClick(object sender, EventArgs e) {
            if (ProfilesList.SelectedItems.Count > 0) {
                MainView.EditProfile(ProfilesList.SelectedItems[0].Name);
            }
        }
    }
}
