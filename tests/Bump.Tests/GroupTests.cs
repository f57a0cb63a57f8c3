/*
 * Tests adding, editing and deleting groups through the real AddGroupView, AddGroupController and
 * MainController, each against a fresh copy of the database. A single Recorder plays both roles:
 * as the main window it logs calls to LoadData, CloseTab and DelGroup in order, and as the group
 * form it keeps the last error dictionary the controller sends.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Bump.controllers;
using Bump.models;
using Bump.views;
using Xunit;
namespace Bump.Tests {
    public class GroupTests {
        /// <summary>
        /// Stands in for the main window (records what it is told) and for a group form (keeps the
        /// errors it gets).
        /// </summary>
        class Recorder : IMainView, IAddGroupView {
            /// <summary>
            /// Each logged call appends its name and a space, so the order of calls can be checked
            /// with one string comparison.
            /// </summary>
            public string Log = "";
            /// <summary>
            /// Null until the controller first calls Add or Edit; after that it holds the last
            /// dictionary sent, keyed by field name.
            /// </summary>
            public Dictionary<string, string> Errors;
            public void LoadData(IList<Group> groups) { Log += "LoadData "; }
            public void ShowAbout() { }
            public void CloseForm() { }
            public void AddGroup() { }
            public void CloseTab() { Log += "CloseTab "; }
            public void EnableEditGroupButtons(bool enable) { }
            public void EditGroup(int id) { }
            public void DelGroup() { Log += "DelGroup "; }
            public void AddProfile(Group g) { }
            public void EditProfile(int id) { }
            public void EnableEditProfileButtons(bool enable) { }
            public void ShowForm() { }
            public void AddExistingProfilesListView() { }
            public void Edit(Dictionary<string, string> errors) { Errors = errors; }
            public void Add(Dictionary<string, string> errors) { Errors = errors; }
            public void LoadData(Group g) { }
        }

        static AddGroupView Form(Recorder main) {
            // Wires a group form to the recorder as main view, a new tab page, and a
            // MainController that reports to the same recorder.
            return new AddGroupView(main, new TabPage(), new MainController(main));
        }

        [Fact]
        public void SaveStoresGroupThenReloadsAndClosesTab() {
            TestData.FreshDatabase();
            var main = new Recorder();
            var v = Form(main);
            v.GroupNameTextBox.Text = "Office";
            // Clicking Save runs the form's save path as a user would, with the name taken from
            // the text box.
            v.SaveButton.PerformClick();
            Assert.Equal("Office", Assert.Single(new GroupRepository().GetAll()).Name);
            // Saving reloads the main window's data before closing the tab.
            Assert.Equal("LoadData CloseTab ", main.Log);
        }

        [Fact]
        public void EmptyOrExistingNameIsRefused() {
            TestData.FreshDatabase();
            var r = new GroupRepository();
            int id = r.Add(new Group { Name = "Home" });
            var v = new Recorder();
            var c = new AddGroupController(v);
            c.AddAction(new Group { Name = "" });
            Assert.Equal(Risorse.INSERT_GROUP_NAME, v.Errors["GroupName"]);
            c.AddAction(new Group { Name = "Home" });
            Assert.Equal(Risorse.INSERTED_GROUP_EXISTS, v.Errors["GroupName"]);
            c.EditAction(new Group { ID = id, Name = "" });
            Assert.Equal(Risorse.INSERT_GROUP_NAME, v.Errors["GroupName"]);
            int work = r.Add(new Group { Name = "Work" });
            // Renaming Work to the name Home already holds is refused, because that name belongs
            // to a different group.
            c.EditAction(new Group { ID = work, Name = "Home" });
            Assert.Equal(Risorse.INSERTED_GROUP_EXISTS, v.Errors["GroupName"]);
            // Editing a group to the name it already has passes, and the view then gets an empty
            // dictionary instead of keeping the last errors.
            c.EditAction(new Group { ID = id, Name = "Home" });
            Assert.Empty(v.Errors);
            // None of the refused calls stored anything: Work kept its name and no group was added
            // twice.
            Assert.Equal(new[] { "Home", "Work" }, r.GetAll().Select(g => g.Name));
        }

        [Fact]
        public void EditShowsNameAndRenames() {
            TestData.FreshDatabase();
            var r = new GroupRepository();
            int id = r.Add(new Group { Name = "Home" });
            var v = Form(new Recorder());
            v.ID = id;
            // EditMode is set after ID, and switching it to Edit fills the text box from the
            // stored group, as the next assert checks.
            v.EditMode = AddGroupView.FormEditMode.Edit;
            Assert.Equal("Home", v.GroupNameTextBox.Text);
            v.GroupNameTextBox.Text = "House";
            v.SaveButton.PerformClick();
            Assert.Equal("House", r.GetById(id).Name);
        }

        [Fact]
        public void DelGroupRemovesGroupAndItsProfiles() {
            TestData.FreshDatabase();
            int id = new GroupRepository().Add(new Group { Name = "Home" });
            var p = new ProfileRepository();
            // The profile is tied to the group through a Group that carries only its ID.
            int pid = p.Add(new Profile { Name = "Lan", Group = new Group { ID = id } });
            var main = new Recorder();
            new MainController(main).DelGroupAction(id);
            Assert.Empty(new GroupRepository().GetAll());
            Assert.Null(p.GetByID(pid));
            // Deleting a group tells the main window DelGroup only, with no LoadData call.
            Assert.Equal("DelGroup ", main.Log);
        }
    }
}
