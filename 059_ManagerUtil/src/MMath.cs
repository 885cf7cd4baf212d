namespace Manager.Util
{
    public static class MMath
    {
        /// <summary>
        /// How much of the total is done, in percent; 0 while the total is unknown or zero.
        /// </summary>
        public static double CalculatePercentToDouble(long current, long? total)
        {
            return total > 0 ? current * 100d / total.Value : 0d;
        }
    }
}
