using System.Collections.Generic;

namespace Ion.Sdk.Delta
{
    internal class DeltaGrEntries
    {
        #region Props

        /// <summary>
        /// Measurement name
        /// -defined in PSU autoTestParams file
        /// </summary>
        public string Name { get; set; }

        public List<DeltaGrEntry> Entries { get; } = new List<DeltaGrEntry>();

        #endregion
    }
}
