/*
 * View listing groups with their profiles, filled through LoadData.
 */
using System.Collections.Generic;
using Bump.models;

namespace Bump.views {
    public interface IProfilesListView {
        void LoadData(IList<Group> groups);
        void ProfilesListView_Load();
    }
}
