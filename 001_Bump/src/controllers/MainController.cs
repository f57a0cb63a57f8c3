/*
 * Drives the main window. Each action either forwards straight to the view or first goes through
 * the group or profile repository. The repositories come from GroupService and ProfileService
 * unless they are passed in. Button state follows the selection: a selected group enables the
 * group buttons but still disables the profile buttons, and a null ID disables both.
 */
using System.Collections.Generic;
using Bump.views;
using Bump.models;

namespace Bump.controllers {
    public class MainController : IMainController {
        private IMainView _mainView;
        private IGroupRepository _groupRepository;
        private IProfileRepository _profileRepository;

        public MainController(IMainView mainView) : this(mainView, GroupService.GetRepository(), ProfileService.GetRepository()) { }
        public MainController(IMainView mainView, IGroupRepository groupRepository, IProfileRepository profileRepository) {
            _mainView = mainView;
            _groupRepository = groupRepository;
            _profileRepository = profileRepository;
        }

        public void LoadAction() {
            // Groups arrive with their profiles already loaded and ordered by name, ready for the
            // view.
            IList<Group> groups = _groupRepository.GetAllFetchProfiles();
            _mainView.LoadData(groups);
            // If no groups are found, disable the edit group buttons of the _mainView.
            if (groups.Count == 0) {
                _mainView.EnableEditGroupButtons(false);
            }
        }
        public void EditProfileAction(int id) {
            _mainView.EditProfile(id);
        }
        public void ShowAboutAction() {
            _mainView.ShowAbout();
        }
        public void CloseAction() {
            _mainView.CloseForm();
        }

        public void AddGroupAction() {
            _mainView.AddGroup();
        }
        public void CloseTabAction() {
            _mainView.CloseTab();
        }
        public void EnableEditGroupButtonsByGroupIDAction(int? id) {
            if (id != null) {
                _mainView.EnableEditGroupButtons(true);
                // When switching between the Bump's tabs, to disable the 
                // edit profile buttons.
                _mainView.EnableEditProfileButtons(false);
            } else {
                _mainView.EnableEditGroupButtons(false);
                _mainView.EnableEditProfileButtons(false);
            }
        }

        public void EditGroupAction(int id) {
            _mainView.EditGroup(id);
        }

        public void DelGroupAction(int id) {
            // The database delete runs first; if it throws, the view's DelGroup is never reached.
            _groupRepository.Del(id);
            _mainView.DelGroup();
        }

        public void AddProfileAction(int group) {
            // An unknown ID gives a null group, which is passed on to the view unchanged.
            Group g = _groupRepository.GetById(group);
            _mainView.AddProfile(g);
        }

        public void EnableEditProfileButtonsByProfileIDAction(int? idProfile) {
            // Profile buttons follow the selection alone: enabled for any profile ID, disabled for
            // null.
            if (idProfile != null) {
                _mainView.EnableEditProfileButtons(true);
            } else {
                _mainView.EnableEditProfileButtons(false);
            }
        }

        public void ShowAction() {
            _mainView.ShowForm();
        }

        public void DelProfileAction(int profileid) {
            // Only the store is changed here; nothing in this method refreshes the view.
            _profileRepository.Del(profileid);
        }

        public void ApplyProfileAction(int idProfile) {
            _profileRepository.Apply(idProfile);
        }

        public void AddExistingProfilesListViewAction() {
            _mainView.AddExistingProfilesListView();
        }
    }
}
