namespace ResourceDealer.Properties {
    /// <summary>
    ///   The report texts looked up by name (e.g. "Report_&lt;certificate name&gt;_Title").
    /// </summary>
    public class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Strings() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ResourceDealer.Properties.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
