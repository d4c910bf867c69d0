using System;
using System.IO;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// The writable folder named by the BRARIVAN_HOME environment variable: it holds the live
    /// configuration files, the database file and the file attachments.
    /// </summary>
    public static class BrariVanHome
    {
        /// <summary>
        /// The name of the environment variable that names the folder.
        /// </summary>
        public const string VariableName = "BRARIVAN_HOME";

        /// <summary>
        /// Gets the folder, created if it does not exist yet.
        /// </summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(VariableName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Gets the path of a file in the folder.
        /// </summary>
        public static string Combine(params string[] names)
        {
            string path = Folder;
            foreach (string name in names)
            {
                path = Path.Combine(path, name);
            }
            return path;
        }
    }
}
