namespace IxvaRo.OpenImage.Lib.Operation.WorkingStatus
{
    /// <summary>
    /// Represents the status of a download task.
    /// </summary>
    public enum WorkingStatus
    {
        Ready,
        Preparing,
        Downloading,
        Paused,
        Stopped,
        Finished
    }
}
