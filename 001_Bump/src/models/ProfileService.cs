/*
 * Each GetRepository call returns a new ProfileRepository as an IProfileRepository.
 */
using Bump.models;

namespace Bump.models
{
    public class ProfileService
    {
        public static IProfileRepository GetRepository()
        {
            return new ProfileRepository();
        }
    }
}
