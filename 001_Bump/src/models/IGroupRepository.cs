/*
 * Operations the controllers use to find, add, edit, list and delete groups, by name or ID.
 */
using System.Collections.Generic;

namespace Bump.models
{
    public interface IGroupRepository {
        Group GetByName(string name);
        int Add(Group group);
        void Edit(Group group);
        IList<Group> GetAll();
        IList<Group> GetAllFetchProfiles(); // For the MainView
        Group GetById(int id);
        void Del(int id);
    }
}
