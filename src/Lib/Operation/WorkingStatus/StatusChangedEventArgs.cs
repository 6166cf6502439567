using System;

namespace IxvaRo.OpenImage.Lib.Operation.WorkingStatus
{
    /// <summary>
    /// Delivers the status before and after a change.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs the event arguments.
        /// </summary>
        /// <param name="oldStatus">The status before the change.</param>
        /// <param name="newStatus">The status after the change.</param>
        public StatusChangedEventArgs(WorkingStatus oldStatus, WorkingStatus newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }

        /// <summary>
        /// Gets the status before the change.
        /// </summary>
        public WorkingStatus OldStatus { get; private set; }

        /// <summary>
        /// Gets the status after the change.
        /// </summary>
        public WorkingStatus NewStatus { get; private set; }
    }
}
