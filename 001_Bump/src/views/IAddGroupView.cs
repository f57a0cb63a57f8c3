/*
 * Group form calls: Add and Edit receive field-keyed errors, and an empty dictionary means
 * success.
 */
using System.Collections.Generic;
using Bump.models;

namespace Bump.views {
    public interface IAddGroupView {
        void Edit(Dictionary<string,string> errors);
        void Add(Dictionary<string, string> errors);
        void LoadData(Group g);
    }
}
