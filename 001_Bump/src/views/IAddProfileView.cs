using System;
using System.Collections.Generic;
using Bump.models;

namespace Bump.views {
    /// <summary>
    /// Add or edit profile form; IP and DNS groups are toggled separately.
    /// </summary>
    public interface IAddProfileView {
        void LoadData(IList<Nic> nics,Profile p);
        void Cancel();
        void EnableIPGroup();
        void DisableIPGroup();
        void EnableDNSGroup();
        void DisableDNSGroup();
        /// <summary>
        /// Add/Edit a Profile action it's game over, because we need to close the form.
        /// </summary>
        void ProfileAdded();
        /// <summary>
        /// Shows the errors produced by the Add/Edit Profile Action.
        /// </summary>
        /// <param name="errors"> Collection of field name-error message pairs.</param>
        void ShowErrors(IDictionary<string,string> errors);
    }
}
