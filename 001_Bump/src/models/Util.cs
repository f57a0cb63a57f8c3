/*
 * Compares two lists element by element, in order, with Equals. Two nulls count as equal, while
 * one null or a different count does not. Order matters, so [a, b] differs from [b, a].
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bump.models {
    public class Util {
        public static bool ListEquals<T>(IList<T> a, IList<T> b) {
            if (a == null && b == null) return true;
            if ((a == null && b != null) || (b == null && a != null)) return false;
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++) {
                if (!a[i].Equals(b[i])) return false;
            }

            return true;
        }
    }
}
