namespace Manager.Database.DataSets
{
    /// <summary>
    /// Factory class to create individual model object
    /// </summary>
    public static class CompositionRoot
    {
        /// <summary>
        /// Create instance of interlayer object
        /// </summary>
        /// <param name="itvd"></param>
        /// <returns></returns>
        public static Interfaces.IBaseObject CreateInstance(Interfaces.ITreeViewData itvd)
        {
            // Stays null, so an unmatched type, or null, yields null.
            Interfaces.IBaseObject retObject=null;
            if(itvd is TVDMeasurement)
                return new MeasurementInterlayerObject(itvd);
            else if (itvd is TVDCustomInspection)
                return new CustomInspectionViewObject(itvd);
            else if (itvd is TVDInspection)
                return new InspectionViewObject(itvd);

            return retObject;
        }
    }
}
