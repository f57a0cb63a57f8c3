/*
 * Supplies a new GroupRepository on each call to GetRepository.
 */
namespace Bump.models {
    public class GroupService {
        public static IGroupRepository GetRepository() {
            return new GroupRepository();
        }
    }
}
