using System.Collections.Generic;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Notification
{
    /// <summary>
    /// Data access for notification templates.
    /// </summary>
    public class TemplateDAO : DataAccessObject<Template>
    {
        private static readonly TemplateDAO _instance = new TemplateDAO();

        public static new TemplateDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the template of that name for that recipient type, or null.
        /// </summary>
        public Template GetTemplate(DBSession session, string name, int recipientType)
        {
            List<Template> found = Find(session, "Name = @p0 AND RecipientType = @p1", name, recipientType);
            return found.Count == 0 ? null : found[0];
        }
    }
}
