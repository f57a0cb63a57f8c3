/*
 * Actions the main window forwards to its controller: opening forms and tabs, enabling button sets
 * from the current group or profile selection, and deleting, editing or applying groups and
 * profiles by ID.
 */
using Bump.models;

namespace Bump.controllers {
    public interface IMainController {
        void LoadAction();
        void ShowAboutAction();
        void CloseAction();
        void AddGroupAction();
        void CloseTabAction();
        void EnableEditGroupButtonsByGroupIDAction(int? id);
        void EditGroupAction(int id);
        void AddProfileAction(int group);
        void DelGroupAction(int id);
        void EditProfileAction(int id);
        void EnableEditProfileButtonsByProfileIDAction(int? idProfile);
        void ShowAction();
        void DelProfileAction(int profileid);
        void ApplyProfileAction(int idProfile);
        void AddExistingProfilesListViewAction();
    }
}
