/*
 * Everything the main window shows or does at the controller's request: loading groups, opening
 * group and profile forms, closing, and switching the edit button sets on or off.
 */
using System.Collections.Generic;
using Bump.models;

namespace Bump.views {
    public interface IMainView {
        void LoadData(IList<Group> groups);
        void ShowAbout();
        void CloseForm();
        void AddGroup();
        void CloseTab();
        void EnableEditGroupButtons(bool enable);
        void EditGroup(int id);
        void DelGroup();
        void AddProfile(Group g);
        void EditProfile(int id);
        void EnableEditProfileButtons(bool enable);
        void ShowForm();
        void AddExistingProfilesListView();
    }
}
