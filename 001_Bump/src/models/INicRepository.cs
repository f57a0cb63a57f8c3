/*
 * Source of network adapters, returned as a list of Nic objects.
 */
using System.Collections.Generic;

namespace Bump.models {
    public interface INicRepository {
        IList<Nic> GetAll();
    }
}
