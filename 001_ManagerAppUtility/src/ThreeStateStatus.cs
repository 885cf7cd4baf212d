namespace Manager.AppUtility
{
    /// <summary>
    /// Status shown with a progress report or an outcome: work going on normally, or ended in success or failure.
    /// </summary>
    public enum ThreeStateStatus
    {
        OK,
        Success,
        Failed
    }
}
