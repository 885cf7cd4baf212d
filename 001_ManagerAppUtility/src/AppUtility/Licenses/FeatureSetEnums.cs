namespace AppUtility.Licenses
{
    public static class FeatureSetEnums
    {
        /// <summary>
        /// Whether a feature is granted on a region tier.
        /// </summary>
        public enum Mode
        {
            Allow,
            Denied
        }

        /// <summary>
        /// The country or dealer a feature set (licence edition) is made for.
        /// </summary>
        public enum FeatureSetProfil
        {
            EU,
            UK,
            ENGAUS,
            SLO,
            DEU,
            FIN,
            HUN,
            CH,
            AUT,
            RUS,
            DNK,
            POL,
            CZE,
            SVK,
            FRA,
            NLD,
            PRT,
            Greek,
            Croatia,
            Italian,
            Melnomex,
            ESP,
            CHL
        }

        public enum FeatureSetType
        {
            FeatureReady,
            Basic,
            Pro,
            Enterprise
        }
    }
}
