/*
 * Walks the WPF visual tree through VisualTreeHelper. It can search downward as a lazy depth-first
 * search for children of a given type. It can also climb upward through parents, either to the
 * first match of a type (optionally with a matching element name) or as a lazy sequence of
 * ancestors. Nothing is cached, so each enumeration reads the tree as it stands when it is
 * iterated.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Ion.Tools.WPF
{
    public static class DependecyObjectExtensions
    {
        /// <summary>
        /// Pre-order depth-first search: each child is yielded before its own descendants. The
        /// recursion continues below a match, so matches nested inside other matches are also
        /// returned. A null start yields nothing.
        /// </summary>
        public static IEnumerable<TChild> FindVisualChildren<TChild>(this DependencyObject dep)
            where TChild : DependencyObject
        {
            if (dep == null)
                yield break;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dep); i++)
            {
                var childDep = VisualTreeHelper.GetChild(dep, i);
                var child = childDep as TChild;
                if (child != null)
                {
                    yield return child;
                }

                foreach (var innerChild in FindVisualChildren<TChild>(childDep))
                    yield return innerChild;
            }
        }

        /// <summary>
        /// With an empty name, the nearest ancestor of type TParent is returned. Otherwise
        /// ancestors of that type whose FrameworkElement name differs (ordinal, case-sensitive) are
        /// passed over and the climb goes on. The result is null once the root has been passed.
        /// </summary>
        public static TParent? FindVisualParent<TParent>(this DependencyObject dep, string name = "")
            where TParent : DependencyObject
        {
            DependencyObject? curItem = dep;
            do
            {
                curItem = VisualTreeHelper.GetParent(curItem);
                if (curItem is TParent parent)
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        return parent;
                    }

                    if (curItem is FrameworkElement fe && string.CompareOrdinal(name, fe.Name) == 0)
                    {
                        return parent;
                    }
                }
            } while (curItem != null);

            return default;
        }

        /// <summary>
        /// Yields parents from nearest to root; the starting element itself is never included.
        /// </summary>
        public static IEnumerable<DependencyObject> FindAncestors(this DependencyObject dep)
        {
            DependencyObject? parent = dep;
            do
            {
                parent = VisualTreeHelper.GetParent(parent);
                if (parent != null)
                {
                    yield return parent;
                }
            } while (parent != null);
        }

        /// <summary>
        /// Same walk as above, but only ancestors of type TParent are yielded, still typed as
        /// DependencyObject.
        /// </summary>
        public static IEnumerable<DependencyObject> FindAncestors<TParent>(this DependencyObject dep)
        {
            DependencyObject? parent = dep;
            do
            {
                parent = VisualTreeHelper.GetParent(parent);
                if (parent != null && parent is TParent)
                {
                    yield return parent;
                }
            } while (parent != null);
        }
    }
}
