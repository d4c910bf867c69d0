using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        /// <summary>
        /// Renders the record through the stylesheet. The report configuration file holds Module
        /// sections of Template sections; the template's record attribute names the kind of record.
        /// A missing file or section throws; a missing record gives null.
        /// </summary>
        private static string RenderPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            XElement template;
            using (Stream stream = OpenReportFile(configurationFileName))
            {
                template = XDocument.Load(stream).Root.Elements("Module").Where(m => (string)m.Attribute("name") == moduleSectionName)
                    .Elements("Template").FirstOrDefault(t => (string)t.Attribute("name") == templateSectionName);
            }
            if (template == null)
            {
                throw new ArgumentException("The report file " + configurationFileName + " has no template " + templateSectionName + " in module " + moduleSectionName + ".");
            }
            Type type = typeof(User).Assembly.GetType(typeof(User).Namespace + "." + (string)template.Attribute("record"), true);
            object dao = typeof(DataAccessObject<>).MakeGenericType(type).GetMethod("Instance").Invoke(null, null);
            object record = dao.GetType().GetMethod("Get").Invoke(dao, new object[] { dbSession, recordId });
            if (record == null)
            {
                return null;
            }
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader styleSheet = XmlReader.Create(OpenReportFile(styleSheetFileName), new XmlReaderSettings { CloseInput = true }))
            {
                transform.Load(styleSheet);
            }
            using (XmlReader input = XmlReader.Create(new StringReader(ToDataSet("Report", type, new object[] { record }).GetXml())))
            using (StringWriter writer = new StringWriter())
            {
                transform.Transform(input, null, writer);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Opens a report file from the configuration store: BRARIVAN_HOME, else the file of that
        /// name shipped with the configuration defaults.
        /// </summary>
        private static Stream OpenReportFile(string fileName)
        {
            ConfigurationSection file;
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                file = configuration.GetRootSection(new ConfigurationLocator(fileName, true));
            }
            if (file == null)
            {
                throw new FileNotFoundException("There is no report file " + fileName + ".", fileName);
            }
            return new MemoryStream(file.ConfigurationData.Content);
        }
    }
}
