using System;

namespace IxvaRo.OpenImage.Lib.Operation.WorkingStatus
{
    /// <summary>
    /// Holds the status of a download task and tells when it changes.
    /// </summary>
    public class WorkingStatusManager
    {
        private WorkingStatus status = WorkingStatus.Ready;

        /// <summary>
        /// Raised after the status has changed.
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        /// <summary>
        /// Gets or sets the status. A new value is stored before StatusChanged is raised, so a
        /// handler reads the new value and may set another one; setting the current value raises
        /// nothing.
        /// </summary>
        public WorkingStatus Status
        {
            get { return status; }
            set
            {
                if (value == status)
                {
                    return;
                }
                WorkingStatus oldStatus = status;
                status = value;
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(oldStatus, value));
            }
        }
    }
}
