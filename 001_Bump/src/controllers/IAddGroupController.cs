/*
 * Actions the add/edit group form calls on its controller.
 */
using Bump.models;

namespace Bump.controllers {
   public interface IAddGroupController {
        void EditAction(Group g);
        void AddAction(Group g);
        void LoadDataAction(int id);
    }
}
