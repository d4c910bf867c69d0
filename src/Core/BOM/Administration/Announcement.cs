using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An Announcement row.
    /// </summary>
    [Serializable]
    public class Announcement : BusinessObject
    {
        private string _title;
        private string _message;
        private DateTime _postedDate;
        private bool _isSelfService;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { SetValue(ref _title, value); }
        }

        /// <summary>
        /// Gets or sets the text shown.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { SetValue(ref _message, value); }
        }

        /// <summary>
        /// Gets or sets when the announcement is posted; the new-announcement count compares it.
        /// </summary>
        public DateTime PostedDate
        {
            get { return _postedDate; }
            set { SetValue(ref _postedDate, value); }
        }

        /// <summary>
        /// Gets or sets whether the self-service portal shows the announcement.
        /// </summary>
        public bool IsSelfService
        {
            get { return _isSelfService; }
            set { SetValue(ref _isSelfService, value); }
        }
    }

    [Serializable]
    public class AnnouncementCollection : List<Announcement>
    {
    }
}
