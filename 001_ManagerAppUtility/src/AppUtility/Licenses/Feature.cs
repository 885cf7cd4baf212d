namespace AppUtility.Licenses
{
    /// <summary>
    /// One feature of a feature set on one region tier (1000, 2000 ... 11000), granted or denied.
    /// </summary>
    public class Feature
    {
        public Feature(FeatureName name, int region)
        {
            Name = name;
            Region = region;
        }

        public FeatureName Name { get; }

        public int Region { get; }

        public FeatureSetEnums.Mode FeatureMode { get; set; } = FeatureSetEnums.Mode.Denied;
    }
}
