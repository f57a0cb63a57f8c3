/*
 * Actions the profile form sends to its controller: loading, cancelling, toggling the IP and DNS
 * field groups, and saving.
 */
using Bump.models;

namespace Bump.controllers {
    public interface IAddProfileController {
        void LoadDataAction(int? idProfile);
        void CancelAction();
        void EnableIPGroupAction();
        void DisableIPGroupAction();
        void EnableDNSGroupAction();
        void DisableDNSGroupAction();
        void AddProfileAction(Profile p);
        void EditProfileAction(Profile p);
    }
}
