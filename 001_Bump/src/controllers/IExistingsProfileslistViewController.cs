/*
 * Single action a profiles-list view uses to request its data.
 */
namespace Bump.controllers {
    public interface IExistingsProfileslistViewController {
        void LoadDataAction();
    }
}
