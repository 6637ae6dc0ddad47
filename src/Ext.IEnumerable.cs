/*
 * Extension helpers that walk a sequence once. Each hands every element to the callback, while
 * EachIndex hands only the running position. Both throw ArgumentNullException on a null source,
 * and return without enumerating on a null callback.
 */
using System;
using System.Collections.Generic;

namespace MVCnExt.Web.UI.Ext {
    public static class ExtIEnumerable {
        public static void Each<TSource>(this IEnumerable<TSource> source, Action<TSource> action) {
            if (source == null) {
                throw new ArgumentNullException("source");
            }

            if (action == null) {
                return;
            }

            foreach (var item in source) {
                action(item);
            }
        }

        public static void EachIndex<TSource>(this IEnumerable<TSource> source, Action<int> action) {
            if (source == null) {
                throw new ArgumentNullException("source");
            }

            if (action == null) {
                return;
            }

            // The counter starts at 0, so a three-element sequence produces calls with 0, 1 and 2;
            // the elements themselves are never read.
            var i = 0;
            using (var data = source.GetEnumerator()) {
                while (data.MoveNext()) {
                    action(i++);
                }
            }
        }
    }
}
