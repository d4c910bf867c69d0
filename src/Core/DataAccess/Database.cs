using System.IO;
using System.Reflection;
using BrariVan.Utility.Common;
using Microsoft.Data.Sqlite;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The product's SQLite database, a file in the BrariVan folder. The schema, embedded in the
    /// assembly, is applied when the file is first opened.
    /// </summary>
    internal static class Database
    {
        /// <summary>
        /// The name of the database file in the BrariVan folder.
        /// </summary>
        public const string FileName = "BrariVan.db";

        /// <summary>
        /// Opens a connection, creating the schema in a new database.
        /// </summary>
        public static SqliteConnection OpenConnection()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + BrariVanHome.Combine(FileName));
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "PRAGMA user_version";
                if ((long)command.ExecuteScalar() == 0)
                {
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        command.CommandText = ReadSchema() + "\nPRAGMA user_version = 1;";
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            return connection;
        }

        private static string ReadSchema()
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BrariVan.Core.DataAccess.Schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
