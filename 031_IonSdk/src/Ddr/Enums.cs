namespace Ion.Sdk.Ddr.Enums
{
    /// <summary>
    /// What MeasurementGraphStreamAxisInfo.AssociatedObjectId points at (AssociatedObjectTypeId).
    /// </summary>
    public enum AssociatedObjectType
    {
        None = 0,
        MeasurementParameter = 1,
        MeasurementResult = 2,
        MeasurementResultLimit = 3
    }
}
