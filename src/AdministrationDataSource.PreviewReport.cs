using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        /// <summary>
        /// The prefix of the names of the report files shipped in the assembly.
        /// </summary>
        private const string ReportResourcePrefix = "BrariVan.Business.Administration.Reports.";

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
        /// Opens a report file from BRARIVAN_HOME, else the one of that name shipped in the assembly.
        /// </summary>
        private static Stream OpenReportFile(string fileName)
        {
            string path = BrariVanHome.Combine(fileName);
            Stream stream = File.Exists(path) ? File.OpenRead(path) : typeof(AdministrationDataSource).Assembly.GetManifestResourceStream(ReportResourcePrefix + fileName);
            if (stream == null)
            {
                throw new FileNotFoundException("There is no report file " + fileName + ".", fileName);
            }
            return stream;
        }
    }
}
