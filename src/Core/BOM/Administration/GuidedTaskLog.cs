using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A GuidedTaskLog row.
    /// </summary>
    [Serializable]
    public class GuidedTaskLog : BusinessObject
    {
        private int _technicianId;
        private string _taskName;
        private int _step;
        private bool _isReset;

        /// <summary>
        /// Gets or sets the technician whose progress this is.
        /// </summary>
        public int TechnicianId
        {
            get { return _technicianId; }
            set { SetValue(ref _technicianId, value); }
        }

        /// <summary>
        /// Gets or sets the guided task.
        /// </summary>
        public string TaskName
        {
            get { return _taskName; }
            set { SetValue(ref _taskName, value); }
        }

        /// <summary>
        /// Gets or sets the step of the task the technician reached.
        /// </summary>
        public int Step
        {
            get { return _step; }
            set { SetValue(ref _step, value); }
        }

        /// <summary>
        /// Gets or sets whether a reset of the technician's progress has retired this entry.
        /// </summary>
        public bool IsReset
        {
            get { return _isReset; }
            set { SetValue(ref _isReset, value); }
        }
    }

    [Serializable]
    public class GuidedTaskLogCollection : List<GuidedTaskLog>
    {
    }
}
