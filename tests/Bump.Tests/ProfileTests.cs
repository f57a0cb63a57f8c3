/*
 * Tests adding, loading, editing and deleting profiles through AddProfileController and
 * MainController, and filling the profiles list form, each on a fresh copy of the database.
 * FormView records what the controller hands the profile form. From it the tests read the loaded
 * card list and profile, whether ProfileAdded was called, and the validation errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Bump.controllers;
using Bump.models;
using Bump.views;
using Xunit;

namespace Bump.Tests {
    public class ProfileTests {
        /// <summary>
        /// Records what the controller hands the profile form, which would show a message box.
        /// </summary>
        class FormView : IAddProfileView {
            public IList<Nic> Nics;
            public Profile Profile;
            /// <summary>
            /// Set by ProfileAdded; it stays false when validation refuses the profile.
            /// </summary>
            public bool Added;
            public IDictionary<string, string> Errors;
            public void LoadData(IList<Nic> nics, Profile p) { Nics = nics; Profile = p; }
            public void Cancel() { }
            public void EnableIPGroup() { }
            public void DisableIPGroup() { }
            public void EnableDNSGroup() { }
            public void DisableDNSGroup() { }
            public void ProfileAdded() { Added = true; }
            public void ShowErrors(IDictionary<string, string> errors) { Errors = errors; }
        }

        static Group NewGroup(string name) {
            var r = new GroupRepository();
            // Reads the group back by the ID that Add returns, so the returned group carries its
            // stored ID.
            return r.GetById(r.Add(new Group { Name = name }));
        }

        static int NewProfile(Group g) {
            // A static-address profile on the first card with automatic DNS, so no DNS servers are
            // given.
            return new ProfileRepository().Add(new Profile { Name = "Office", Nic = new NicRepository().GetAll()[0].Caption, DHCP = false, IP = "10.0.0.5", Subnet = "255.0.0.0", AutoDns = true, Group = g });
        }

        [Fact]
        public void AddProfile() {
            TestData.FreshDatabase();
            var view = new FormView();
            // ID -1 is passed for a new profile; with DHCP and AutoDns on, no address, subnet or
            // DNS values are given.
            new AddProfileController(view).AddProfileAction(new Profile { ID = -1, Name = "Home", Nic = new NicRepository().GetAll()[0].Caption, DHCP = true, AutoDns = true, Group = NewGroup("G") });
            Assert.True(view.Added);
            // The group is the only one, and Single fails unless exactly one profile was stored in
            // it.
            Profile p = new GroupRepository().GetAllFetchProfiles()[0].Profiles.Single();
            Assert.Equal("Home", p.Name);
            Assert.Equal("G", new ProfileRepository().GetByID(p.ID).Group.Name);
        }

        [Fact]
        public void AddProfileRefusesMissingValues() {
            TestData.FreshDatabase();
            var view = new FormView();
            var controller = new AddProfileController(view);
            Group g = NewGroup("G");
            // This profile has an empty name, no card, a static address with an empty IP and no
            // subnet, and manual DNS with no servers, so five errors are expected and none for
            // Gateway or Dns2.
            controller.AddProfileAction(new Profile { Name = "", DHCP = false, IP = "", AutoDns = false, Group = g });
            Assert.Equal(new Dictionary<string, string> {
                { "ProfileName", Risorse.INSERT_PROFILE_NAME }, { "Nic", Risorse.CHOOSE_NETWORK_CARD },
                { "IP", Risorse.INSERT_IP_ADDRESS }, { "Subnet", Risorse.INSERT_SUBNET_MASK }, { "Dns1", Risorse.INSERT_DNS1 } }, view.Errors);
            // With DHCP and AutoDns on, the IP, subnet and DNS checks drop out, leaving only the
            // missing name.
            controller.AddProfileAction(new Profile { Nic = "n", DHCP = true, AutoDns = true, Group = g });
            Assert.Equal(new[] { "ProfileName" }, view.Errors.Keys);
            Assert.False(view.Added);
            Assert.Empty(new GroupRepository().GetAllFetchProfiles()[0].Profiles);
        }

        [Fact]
        public void LoadAndEditProfile() {
            TestData.FreshDatabase();
            int id = NewProfile(NewGroup("G"));
            var view = new FormView();
            var controller = new AddProfileController(view);
            controller.LoadDataAction(id);
            Assert.Equal(new NicRepository().GetAll(), view.Nics);
            Assert.Equal("10.0.0.5", view.Profile.IP);
            Assert.Equal("G", view.Profile.Group.Name);
            view.Profile.Name = "Lab";
            // The profile switches to DHCP with the IP cleared; after a fresh load, the new name
            // and the null IP come back from the store.
            view.Profile.DHCP = true;
            view.Profile.IP = null;
            controller.EditProfileAction(view.Profile);
            controller.LoadDataAction(id);
            Assert.Equal("Lab", view.Profile.Name);
            Assert.True(view.Profile.DHCP);
            Assert.Null(view.Profile.IP);
        }

        [Fact]
        public void DeleteProfile() {
            TestData.FreshDatabase();
            int id = NewProfile(NewGroup("G"));
            // No view is needed to delete a profile.
            new MainController(null).DelProfileAction(id);
            Assert.Null(new ProfileRepository().GetByID(id));
        }

        [Fact]
        public void ProfilesListShowsEveryGroupsProfiles() {
            TestData.FreshDatabase();
            int a = NewProfile(NewGroup("Work"));
            int b = NewProfile(NewGroup("Home"));
            var list = new ProfilesListView();
            list.ProfilesListView_Load();
            string nic = new NicRepository().GetAll()[0].Caption;
            // Each item's Name is P plus the profile ID, its Text is the profile name, its first
            // sub-item is the card caption and its group header is the group name; Home's profile
            // comes first even though it was added second.
            Assert.Equal(new[] { "P" + b + " Office " + nic + " Home", "P" + a + " Office " + nic + " Work" },
                list.ProfilesList.Items.Cast<ListViewItem>().Select(i => i.Name + " " + i.Text + " " + i.SubItems[1].Text + " " + i.Group.Header));
        }
    }
}
