using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Who a notification is sent to.
    /// </summary>
    public enum RecipientType
    {
        Technician = 0,
        User = 1
    }

    /// <summary>
    /// A Template row: the subject and body of a notification e-mail, by name and recipient type.
    /// </summary>
    [Serializable]
    public class Template : NamedBusinessObject
    {
        private RecipientType _recipientType;
        private string _subject;
        private string _body;

        public RecipientType RecipientType
        {
            get { return _recipientType; }
            set { SetValue(ref _recipientType, value); }
        }

        public string Subject
        {
            get { return _subject; }
            set { SetValue(ref _subject, value); }
        }

        public string Body
        {
            get { return _body; }
            set { SetValue(ref _body, value); }
        }
    }

    [Serializable]
    public class TemplateCollection : List<Template>
    {
    }
}
