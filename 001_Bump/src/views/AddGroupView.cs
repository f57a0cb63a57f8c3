/*
 * A tab page that enters a new group name or renames an existing group. The opener sets EditMode,
 * which picks the title, and for an edit sets ID, which loads the group through the controller
 * into LoadData. Save hands a Group to AddGroupController, which calls Add or Edit back with a
 * dictionary of errors. On success the main controller reloads its lists and closes the tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Bump.controllers;
using Bump.models;

namespace Bump.views {
    public partial class AddGroupView : UserControl, IAddGroupView {
        public enum FormEditMode { Insert, Edit }

        private IMainController _mainController;
        private IAddGroupController _addGroupController;
        private FormEditMode _editMode;
        private int _id;

        /// <summary>
        /// The title changes only when this is assigned; until then the designer's title stays,
        /// though the field already reads Insert.
        /// </summary>
        public FormEditMode EditMode {
            get { return _editMode; }
            set {
                _editMode = value;
                if (_editMode == FormEditMode.Edit) {
                    TitoloLabel.Text = Risorse.EDIT_EXISTING_GROUP;
                } else {
                    TitoloLabel.Text = Risorse.ADD_NEW_GROUP;
                }
            }
        }

        /// <summary>
        /// Setting ID loads the group into the form at once through the controller.
        /// </summary>
        public int ID {
            get { return _id; }
            set {
                _id = value;
                _addGroupController.LoadDataAction(_id);
            }
        }

        public AddGroupView(IMainView mainView, TabPage p, IMainController mainController) {
            this._mainController = mainController;
            this._addGroupController = new AddGroupController(this);
            InitializeComponent();
        }

        public void LoadData(Group g) {
            GroupNameTextBox.Text = g.Name;
        }

        private void SaveButton_Click(object sender, EventArgs e) {
            // A new group carries no ID so the store assigns one; an edit carries ID so the same
            // row is changed.
            if (EditMode == FormEditMode.Insert) {
                _addGroupController.AddAction(new Group { Name = GroupNameTextBox.Text });
            } else {
                _addGroupController.EditAction(new Group { ID = ID, Name = GroupNameTextBox.Text });
            }
        }

        private void CancelButton_Click(object sender, EventArgs e) {
            _mainController.CloseTabAction();
        }

        /// <summary>
        /// Add and Edit report the same way, so both go to Saved.
        /// </summary>
        public void Add(Dictionary<string, string> errors) {
            Saved(errors);
        }

        public void Edit(Dictionary<string, string> errors) {
            Saved(errors);
        }

        /// <summary>
        /// An empty dictionary means the group was stored: the lists reload and the tab closes.
        /// </summary>
        private void Saved(Dictionary<string, string> errors) {
            if (errors.Count == 0) {
                _mainController.LoadAction();
                _mainController.CloseTabAction();
            } else {
                // With two errors the message is the heading, then each error on its own line:
                // "heading\nfirst\nsecond".
                string e = Risorse.FIX_FOLLOWING_ERRORS;
                foreach (string item in errors.Values)
                    e += "\n" + item;
                MessageBox.Show(e, Risorse.BUMP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
