using System.Collections.Generic;

namespace Ion.Sdk.Delta
{
    internal class DeltaGrEntry
    {
        #region Props

        /// <summary>
        /// Measurement Function ID
        /// -defined in PSU's autoTestParams xml file
        /// </summary>
        public int FunctionId { get; set; }

        /// <summary>
        /// Measurement Sub Function ID
        /// -defined in PSU's autoTestParams xml file
        /// </summary>
        public int SubFunctionId { get; set; }
            
        /// <summary>
        /// Actual test parameters stored as set selected by user in file
        /// </summary>
        public List<DeltaGryValueEntry> Parameters { get; } = new List<DeltaGryValueEntry>();

        /// <summary>
        /// Actual test parameters stored as set selected by user in file
        /// </summary>
        public List<DeltaGryValueEntry> Limits { get; } = new List<DeltaGryValueEntry>();

        #endregion
    }
}
