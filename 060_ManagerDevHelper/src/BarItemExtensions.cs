using System;
using DevExpress.XtraBars;

namespace Manager.DevHelper
{
    public static class BarItemExtensions
    {
        /// <summary>
        /// Shows the item when the condition holds now, else hides it.
        /// </summary>
        public static void ShowIf(this BarItem item, Func<bool> condition)
        {
            item.Visibility = condition() ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
