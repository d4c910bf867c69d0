/*
 * Searching runs in two steps. First, Search<T> builds a text condition from the terms and keeps
 * only the matched ids in a SearchHandler. Later, SearchResults<T> loads those ids, less any
 * filtered out, and ToDataSet lays the records out as one DataTable. The public pairs apply this
 * to users, departments, locations and technicians on the caller's session, except that technician
 * results open their own session through WithSession.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Search.cs

        public SearchHandler SearchUsers(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return Search<User>(session, searchTerms);
        }

        public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
        {
            return SearchResults<User>(session, searchHandler, filteredOutIds);
        }

        public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return SearchResults<User>(session, searchHandler, null);
        }

        public SearchHandler SearchDepartments(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return Search<Department>(session, searchTerms);
        }

        public DataSet GetDepartmentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return SearchResults<Department>(session, searchHandler, null);
        }

        public SearchHandler SearchLocations(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return Search<Location>(session, searchTerms);
        }

        public DataSet GetLocationSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return SearchResults<Location>(session, searchHandler, null);
        }

        public SearchHandler SearchTechnicians(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return Search<Technician>(session, searchTerms);
        }

        /// <summary>
        /// Reads the technicians found in a session opened with the caller's credentials, or with
        /// this instance's when the caller gives none.
        /// </summary>
        public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SecurityCredentials securityCredentials, SearchHandler searchHandler)
        {
            // The second credentials win when given; otherwise the session is opened with the
            // first.
            return WithSession(securityCredentials ?? credentials, session => SearchResults<Technician>(session, searchHandler, null));
        }

        public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler)
        {
            // Passing null makes the session open with credentials.
            return GetTechnicianSearchResults(credentials, null, searchHandler);
        }

        #endregion

        /// <summary>
        /// Finds the rows whose text columns hold every one of the terms (split at white space,
        /// compared without case); null, empty or blank terms match every row.
        /// </summary>
        private static SearchHandler Search<T>(DBSession session, string searchTerms) where T : BusinessObject
        {
            // A null separator splits at any white space and empty entries are dropped, so "  net
            // Print " gives ["net", "Print"]; null or blank input gives no terms and leaves the
            // condition at 1 = 1.
            string[] terms = searchTerms == null ? new string[0] : searchTerms.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // Only string-typed mapped properties are searched.
            List<string> columns = EntityMap.For(typeof(T)).Columns.Where(c => c.PropertyType == typeof(string)).Select(c => c.Name).ToList();
            string condition = "1 = 1";
            for (int i = 0; i < terms.Length; i++)
            {
                // Each term adds one AND group in which any text column may hold it. With terms
                // [a, b] and columns Name, Login the condition becomes 1 = 1 AND
                // (instr(lower("Name"), lower(@p0)) > 0 OR instr(lower("Login"), lower(@p0)) > 0)
                // AND (the same with @p1). Term i is bound to @pi by its place in the terms array
                // passed to Find.
                condition += " AND (" + String.Join(" OR ", columns.Select(c => "instr(lower(\"" + c + "\"), lower(@p" + i + ")) > 0")) + ")";
            }
            return new SearchHandler(DataAccessObject<T>.Instance().Find(session, condition, terms).Select(o => o.Id).Into(new IdCollection()));
        }

        /// <summary>
        /// Reads the rows a search found, less the filtered-out ids, as a data set.
        /// </summary>
        private static DataSet SearchResults<T>(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds) where T : BusinessObject
        {
            // Except works as a set, so repeated ids come out once; a null filter removes nothing.
            IEnumerable<int> ids = searchHandler.MatchedIds.Except(filteredOutIds ?? new IdCollection());
            // The ids go as one JSON array parameter that json_each unpacks. For example, ids 3
            // and 7 give "[3,7]", while no ids give "[]" and an empty table.
            return ToDataSet("SearchResults", typeof(T), DataAccessObject<T>.Instance().Find(session, "Id IN (SELECT value FROM json_each(@p0))", "[" + String.Join(",", ids) + "]"));
        }

        /// <summary>
        /// Puts business objects in a data set of one table named after their table, one column per
        /// mapped property (an enum as its name).
        /// </summary>
        private static DataSet ToDataSet(string dataSetName, Type type, IEnumerable items)
        {
            EntityMap map = EntityMap.For(type);
            DataTable table = new DataTable(map.Table);
            table.Columns.Add("Id", typeof(int));
            foreach (PropertyInfo column in map.Columns)
            {
                // Nullable<T> properties are unwrapped to T because DataColumn does not accept
                // Nullable types.
                Type columnType = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                table.Columns.Add(column.Name, columnType.IsEnum ? typeof(string) : columnType);
            }
            foreach (BusinessObject item in items)
            {
                DataRow row = table.NewRow();
                row["Id"] = item.Id;
                foreach (PropertyInfo column in map.Columns)
                {
                    object value = column.GetValue(item);
                    // The ?? binds first: enums become their name, null becomes DBNull.Value, and
                    // any other value is stored as it is.
                    row[column.Name] = value is Enum ? value.ToString() : value ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            // The data set name is the root element in GetXml output.
            DataSet dataSet = new DataSet(dataSetName);
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
