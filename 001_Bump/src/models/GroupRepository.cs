/*
 * Stores and reads Group entities through NHibernate. Every method opens its own session and
 * transaction from SessionFactory.Current and disposes both before returning, so the groups handed
 * back are detached from any session. Lookups by ID or name return null when no group matches.
 * GetAll and GetAllFetchProfiles both order by name, and only GetAllFetchProfiles loads each
 * group's profiles in the same query.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;
namespace Bump.models {
    public class GroupRepository : IGroupRepository {
        public void Del(int id) {
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    Group g = session.Get<Group>(id);
                    if (g != null) {
                        // Each profile of the group is deleted before the group itself, inside the
                        // same transaction, so both deletions go in one commit.
                        foreach (Profile p in g.Profiles) {
                            session.Delete(p);
                        }
                    }
                    session.Delete(g);
                    transaction.Commit();
                }
            }
        }

        public Group GetById(int id) {
            Group result = null;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    result = session.Get<Group>(id);
                    transaction.Commit();
                }
            }
            return result;
        }

        public IList<Group> GetAll() {
            IList<Group> result;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // The list is ordered by name.
                    result = session.CreateQuery("FROM Group g Order By g.Name").List<Group>();
                    transaction.Commit();
                }
            }
            return result;
        }
        public IList<Group> GetAllFetchProfiles() {
            IList<Group> result;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // The left join keeps groups that have no profiles, but it yields one row per
                    // profile. The transformer collapses those rows, so a group with three
                    // profiles appears once, not three times.
                    result = session.CreateQuery("SELECT g FROM Group g LEFT JOIN FETCH g.Profiles p ORDER BY g.Name").SetResultTransformer(new DistinctRootEntityResultTransformer()).List<Group>();
                    transaction.Commit();
                }
            }
            return result;
        }
        public Group GetByName(string name) {
            Group result = null;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {

                    // The name must match exactly through a bound parameter. UniqueResult gives
                    // null when nothing matches and throws if more than one group shares the name.
                    result = (Group)session.CreateQuery("FROM Group g WHERE g.Name= :Name").SetParameter("Name", name).UniqueResult();
                    transaction.Commit();
                }
            }
            return result;
        }

        public int Add(Group group) {
            var result = -1;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // Save assigns the new group's identifier and returns it, here cast to int for
                    // the caller.
                    result = (int)session.Save(group);
                    transaction.Commit();
                }
            }
            return result;
        }
        public void Edit(Group group) {
            IList<Profile> profiles = null;
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    // The stored profile list is read in a separate session and then set on the
                    // incoming group. This way the update keeps the profiles already in the
                    // database, whatever the passed object held for them.
                    Group gr = session.Get<Group>(group.ID);
                    profiles = gr.Profiles;
                }
            }
            using (ISession session = SessionFactory.Current.GetSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    group.Profiles = profiles;
                    session.SaveOrUpdate(group);
                    transaction.Commit();
                }
            }
        }
    }
}
