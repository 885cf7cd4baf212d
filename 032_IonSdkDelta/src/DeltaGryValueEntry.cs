namespace Ion.Sdk.Delta
{
    internal class DeltaGryValueEntry
    {
        #region Props

        /// <summary>
        /// Index of value 
        /// -defined in PSU autoTestParams xml file
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Index of value 
        /// -defined in PSU autoTestParams xml file
        /// </summary>
        public string ValueIndex { get; set; }

        /// <summary>
        /// Value of parameter 
        /// -defined in PSU autoTestParams xml file
        /// </summary>
        public string Value { get; set; }

        #endregion
    }
}
