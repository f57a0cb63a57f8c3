using System.Collections.Generic;
using Bump.models;
using Bump.views;

namespace Bump.controllers
{
    /// <summary>
    /// Checks a new profile as the view's edit branch does and reports errors to the view by field
    /// key.
    /// </summary>
    public class AddProfileController : IAddProfileController
    {
        IAddProfileView _addProfileView;
        IProfileRepository _profileRepository;
        INicRepository _nicRepository;

        public AddProfileController(IAddProfileView addProfileView) : this(addProfileView, ProfileService.GetRepository(), new NicRepository()) { }
        public AddProfileController(IAddProfileView addProfileView, IProfileRepository profileRepository, INicRepository nicRepository) {
            _addProfileView = addProfileView;
            _profileRepository = profileRepository;
            _nicRepository = nicRepository;
        }

        public void LoadDataAction(int? idProfile) {
            // A null id is a new profile: the view gets the cards and no profile.
            Profile p = null;
            if (idProfile != null) {
                p = _profileRepository.GetByID(idProfile.Value);
            }
            _addProfileView.LoadData(_nicRepository.GetAll(), p);
        }

        public void CancelAction() {
            _addProfileView.Cancel();
        }

        public void EnableIPGroupAction() {
            _addProfileView.EnableIPGroup();
        }

        public void DisableIPGroupAction() {
            _addProfileView.DisableIPGroup();
        }

        public void EnableDNSGroupAction() {
            _addProfileView.EnableDNSGroup();
        }

        public void DisableDNSGroupAction() {
            _addProfileView.DisableDNSGroup();
        }

        public void AddProfileAction(Profile p) {
            Dictionary<string, string> errors = new Dictionary<string, string>();
            // Gateway and the second name server are optional; the fixed values are checked only
            // when their manual mode is chosen.
            if (string.IsNullOrEmpty(p.Name)) {
                errors["ProfileName"] = Risorse.INSERT_PROFILE_NAME;
            }
            if (string.IsNullOrEmpty(p.Nic)) {
                errors["Nic"] = Risorse.CHOOSE_NETWORK_CARD;
            }
            if (!p.DHCP) {
                if (string.IsNullOrEmpty(p.IP)) {
                    errors["IP"] = Risorse.INSERT_IP_ADDRESS;
                }
                if (string.IsNullOrEmpty(p.Subnet)) {
                    errors["Subnet"] = Risorse.INSERT_SUBNET_MASK;
                }
            }
            if (!p.AutoDns && string.IsNullOrEmpty(p.Dns1)) {
                errors["Dns1"] = Risorse.INSERT_DNS1;
            }
            if (errors.Count == 0) {
                _profileRepository.Add(p);
                _addProfileView.ProfileAdded();
            } else {
                _addProfileView.ShowErrors(errors);
            }
        }

        public void EditProfileAction(Profile p) {
            // The view has already checked the values.
            _profileRepository.Edit(p);
        }
    }
}
