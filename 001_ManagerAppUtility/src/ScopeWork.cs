using System.Collections.Generic;
using System.Linq;

namespace Manager.AppUtility
{
    /// <summary>
    /// The child region (scope) the user works in under one master region.
    /// </summary>
    public class ScopeWork
    {
        public ScopeWork(int region, int childRegion)
        {
            Region = region;
            ChildRegion = childRegion;
        }

        public int Region { get; set; }

        public int ChildRegion { get; set; }
    }

    /// <summary>
    /// The chosen child region per master region, as kept in the settings file.
    /// </summary>
    public class ScopeWorkDictionary : List<ScopeWork>
    {
        /// <summary>
        /// The child region chosen under the master region, or null when none is.
        /// </summary>
        public int? GetChildRegion(int masterRegion)
        {
            return this.FirstOrDefault(x => x.Region == masterRegion)?.ChildRegion;
        }
    }
}
