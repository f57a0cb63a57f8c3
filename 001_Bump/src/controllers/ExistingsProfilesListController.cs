/*
 * Fills the list of existing profiles. LoadDataAction reads every group with its profiles already
 * loaded, ordered by group name, and hands that list to the view. The one-argument constructor
 * takes the repository from GroupService; the other accepts any IGroupRepository.
 */
using System.Collections.Generic;
using Bump.views;
using Bump.controllers;
using Bump.models;

namespace Bump.controllers
{
    public class ExistingsProfilesListController : IExistingsProfileslistViewController
    {
        IProfilesListView _profilesListView;
        IGroupRepository _groupRepository;
        public ExistingsProfilesListController(IProfilesListView profilesListView) : this(profilesListView, GroupService.GetRepository()) { }
        public ExistingsProfilesListController(IProfilesListView profilesListView, IGroupRepository groupRepository)
        {
            _profilesListView = profilesListView;
            _groupRepository = groupRepository;
        }

        public void LoadDataAction()
        {
            IList<Group> groups = _groupRepository.GetAllFetchProfiles();
            _profilesListView.LoadData(groups);
        }
    }
}
