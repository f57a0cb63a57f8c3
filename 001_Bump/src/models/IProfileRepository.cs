/*
 * Operations for adding, reading, editing, deleting and applying profiles by ID.
 */
namespace Bump.models {
    public interface IProfileRepository {
        int Add(Profile p);
        Profile GetByID(int id);
        void Edit(Profile p);
        void Del(int profileid);
        void Apply(int idProfile);
    }
}
