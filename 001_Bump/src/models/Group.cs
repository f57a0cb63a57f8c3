using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bump.models {
    /// <summary>
    /// Virtual members let NHibernate build lazy-loading proxies.
    /// </summary>
    [Obfuscation(
        Feature = "renaming",
        ApplyToMembers = true)]
    public class Group {
        public virtual int ID { get; set; }
        public virtual string Name { get; set; }
        public virtual IList<Profile> Profiles { get; set; }

        /// <summary>
        /// Indicates if two Group objects are equals
        /// </summary>
        /// <param name="obj">The object to compare with the current</param>
        /// <returns>True if two objects are equeals, false otherwise</returns>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            Group p = obj as Group;
            if (p == null) {
                return false;
            }

            // Two groups are equal only if their profile lists match in the same order.
            return (ID == p.ID) && (Name == p.Name) && Util.ListEquals<Profile>(this.Profiles, p.Profiles);
        }
        /// <summary>
        /// Indicates if two Group objects are equals
        /// /*
        ///  * This method is provided by NHIBERNATE at the 16.1.3. Implementing Equals and HashCode section.
        ///  */
        /// </summary>
        /// <param name="obj">The Group object to compare with the current</param>
        /// <returns>True if two objects are equeals, false otherwise</returns>
        public virtual bool Equals(Group p) {
            // If parameter is null return false:
            if (p == null) {
                return false;
            }

            // Return true if the fields match:
            return (ID == p.ID) && (Name == p.Name) && Util.ListEquals<Profile>(this.Profiles, p.Profiles);
        }
        public override int GetHashCode() {
            // Profiles hashes by list reference, so equal groups with different list instances can
            // hash differently.
            return ID.GetHashCode() ^
                (Name != null ? Name.GetHashCode() : 0) ^ (
                Profiles != null ? Profiles.GetHashCode() : 0);
        }
    }
}
