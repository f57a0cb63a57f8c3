/*
 * Validates a group's name for the add and edit forms and writes the group through the repository
 * only when no error was found. Either way it hands the error dictionary back to the view, where
 * an empty dictionary means success. Errors are keyed by field name, here only "GroupName". The
 * one-argument constructor takes its repository from GroupService; the other accepts any
 * IGroupRepository. LoadDataAction reads a group by ID and passes it to the view, null if no group
 * has that ID.
 */
using System.Collections.Generic;
using Bump.models;
using Bump.views;

namespace Bump.controllers
{
    public class AddGroupController:IAddGroupController
    {
        IAddGroupView _addGroupView;
        IGroupRepository _groupRepository;
        public AddGroupController(IAddGroupView addGroupView,IGroupRepository groupRepository) {
            _groupRepository = groupRepository;
            _addGroupView = addGroupView;
        }

        public AddGroupController(IAddGroupView addGroupView):this(addGroupView,GroupService.GetRepository()) {
        
        }

        public void AddAction(Group g) {
            Dictionary<string, string> errors = new Dictionary<string, string>();
            // A null or empty name is reported at once, and the name lookup below is skipped, so a
            // blank name never reaches the repository.
            if (g.Name == null || g.Name == "") {
                errors["GroupName"] = Risorse.INSERT_GROUP_NAME;
            }
            if (errors.Count == 0) {
                // Any stored group with the same name blocks adding: adding "Home" while "Home"
                // exists yields INSERTED_GROUP_EXISTS and nothing is saved.
                Group gr = _groupRepository.GetByName(g.Name);
                if (gr != null) {
                    errors["GroupName"] = Risorse.INSERTED_GROUP_EXISTS;
                }

            }
                if (errors.Count == 0) {
                    _groupRepository.Add(g);
                }
                _addGroupView.Add(errors);
        }

        public void EditAction(Group g) {
            Dictionary<string, string> errors = new Dictionary<string, string>();
            if (g.Name == null || g.Name == "") {
                errors["GroupName"] = Risorse.INSERT_GROUP_NAME;
            }
            if (errors.Count == 0) {
                // Another group's name is refused, as in AddAction; the group may keep its own.
                Group gr = _groupRepository.GetByName(g.Name);
                if (gr != null && gr.ID != g.ID) {
                    errors["GroupName"] = Risorse.INSERTED_GROUP_EXISTS;
                }
            }
                if (errors.Count == 0) {
                    _groupRepository.Edit(g);
                }
                _addGroupView.Edit(errors);
        }

        public void LoadDataAction(int id) {
            Group group = _groupRepository.GetById(id);
            _addGroupView.LoadData(group);
        }
    }
}
