using System;
using InterLayer.BaseClasses.Regions;
using InterLayer.LanguageSupport;

namespace Manager.AppUtility
{
    public static partial class Constants
    {
        private static SimpleRegion currentRegion;

        /// <summary>
        /// Raised with the new region as sender whenever the current scope (region) is set.
        /// </summary>
        public static event EventHandler CurrentChildRegionChanged;

        /// <summary>
        /// The scope the program works in.
        /// </summary>
        public static SimpleRegion CurrentRegion
        {
            get => currentRegion;
            set
            {
                currentRegion = value;
                CurrentChildRegionChanged?.Invoke(value, EventArgs.Empty);
            }
        }

        private static SimpleRegion autotestChildRegion;

        /// <summary>
        /// Raised with the new region as sender whenever the autotest editor's scope is set.
        /// </summary>
        public static event EventHandler AutotestChildRegionChanged;

        /// <summary>
        /// The scope the autotest editor works in.
        /// </summary>
        public static SimpleRegion AutotestChildRegion
        {
            get => autotestChildRegion;
            set
            {
                autotestChildRegion = value;
                AutotestChildRegionChanged?.Invoke(value, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The scope the autotest editor shows in its status bar and scope menu.
        /// </summary>
        public static SimpleRegion AutotestDefaultRegion { get; set; }

        public static void SetCurrentRegion(SimpleRegion region)
        {
            CurrentRegion = region;
        }

        /// <summary>
        /// The definitions' language the program shows its data in.
        /// </summary>
        public static Language CurrentLanguage { get; set; }
    }
}
