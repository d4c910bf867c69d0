/*
 * Loads notification templates from the database on demand and saves edits made to them.
 * GetTemplate first looks for a cached template with the same name and recipient type. If none is
 * found, it loads the template through TemplateDAO, subscribes to its PropertyChanged event and
 * adds it to the cache. Any property change on a loaded template sets IsDirty, and SaveChangesCore
 * then reconnects the shared session and calls SaveChanges.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DAO.Notification;
using BrariVan.Core.DAO.Administration;

namespace BrariVan.Business.Administration
{
    public class NotificationTemplateConfiguration : ConfigurationDataHandler
    {
        private TemplateCollection _notificationTemplates;
        /// <summary>
        /// Shared by every load and by the save; each use replaces it with the result of Connect.
        /// </summary>
        private DBSession _dbSession;

        public NotificationTemplateConfiguration( DBSession dbSession)
            : base( string.Empty )
        {
            _dbSession = dbSession;
            _notificationTemplates = new TemplateCollection();
        }

        public Template GetTemplate( string name, RecipientType recipientType )
        {
            foreach( Template temp in _notificationTemplates )
            {
                // The name match uses string.Equals, which is case-sensitive, so "Alert" and
                // "alert" are cached separately.
                if (temp.Name.Equals(name) && recipientType.Equals(temp.RecipientType))
                    return temp;                
            }

            Template newTemplate = RetrieveTemplate(name, recipientType);
            _notificationTemplates.Add(newTemplate);            
            return newTemplate;
        }

        private Template RetrieveTemplate(string name, RecipientType recipientType)
        {
            // Connect's result replaces the stored session and is disposed when the using block
            // ends; later calls connect it again.
            using (_dbSession = _dbSession.Connect())
            {
                Template template = TemplateDAO.Instance().GetTemplate(_dbSession, name, (int) recipientType);
                template.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(template_PropertyChanged);
                return template;
            }
        }

        void template_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any change to any cached template marks the whole handler dirty.
            this.IsDirty = true;
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {       
            // When no template changed, the save does no database work.
            if (IsDirty)
            {
                using (_dbSession = _dbSession.Connect())
                {
                    _dbSession.SaveChanges();
                }
            }
        }
    }
}
