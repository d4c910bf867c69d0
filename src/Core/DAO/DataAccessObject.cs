using System.Collections.Generic;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO
{
    /// <summary>
    /// Data access for one kind of business object, kept in the table its class maps to. It serves
    /// the look-up entities as it is; DAOs with queries of their own derive from it.
    /// </summary>
    public class DataAccessObject<T> where T : BusinessObject
    {
        private static readonly DataAccessObject<T> _instance = new DataAccessObject<T>();

        protected DataAccessObject()
        {
        }

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        public static DataAccessObject<T> Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        protected static string Table
        {
            get { return EntityMap.For(typeof(T)).Table; }
        }

        /// <summary>
        /// Gets the object with that key, or null.
        /// </summary>
        public T Get(DBSession session, object id)
        {
            List<T> found = Find(session, "Id = @p0", System.Convert.ToInt32(id));
            return found.Count == 0 ? null : found[0];
        }

        /// <summary>
        /// Gets every object, in key order.
        /// </summary>
        public List<T> GetAll(DBSession session)
        {
            return Find(session, "1 = 1");
        }

        /// <summary>
        /// Gets the objects whose column has the value (text compared without case).
        /// </summary>
        public List<T> FindBy(DBSession session, string column, object value)
        {
            return Find(session, column + " = @p0" + (value is string ? " COLLATE NOCASE" : ""), value);
        }

        /// <summary>
        /// Gets the objects a condition selects, values bound as @p0, @p1, ...
        /// </summary>
        public List<T> Find(DBSession session, string condition, params object[] values)
        {
            return session.Query<T>("SELECT * FROM " + Table + " WHERE " + condition + " ORDER BY Id", values);
        }

        /// <summary>
        /// Gets the light views of the objects a condition selects.
        /// </summary>
        public List<TInfo> FindInfos<TInfo>(DBSession session, string condition, params object[] values) where TInfo : BusinessObjectInfo
        {
            return session.Query<TInfo>("SELECT * FROM " + Table + " WHERE " + condition + " ORDER BY Id", values);
        }

        /// <summary>
        /// Gets the light views of every object.
        /// </summary>
        public List<TInfo> GetAllInfos<TInfo>(DBSession session) where TInfo : BusinessObjectInfo
        {
            return FindInfos<TInfo>(session, "1 = 1");
        }

        /// <summary>
        /// Counts the objects a condition selects.
        /// </summary>
        public int Count(DBSession session, string condition, params object[] values)
        {
            return System.Convert.ToInt32(session.Scalar("SELECT COUNT(*) FROM " + Table + " WHERE " + condition, values));
        }

        /// <summary>
        /// Saves the object with the next <see cref="DBSession.SaveChanges"/>: inserted when new, else updated.
        /// </summary>
        public void Persist(DBSession session, T target)
        {
            session.Persist(target);
        }

        /// <summary>
        /// Writes the changes of the object with the next <see cref="DBSession.SaveChanges"/>.
        /// </summary>
        public void Update(DBSession session, T target)
        {
            session.Persist(target);
        }

        /// <summary>
        /// Deletes the object with the next <see cref="DBSession.SaveChanges"/>.
        /// </summary>
        public void Delete(DBSession session, T target)
        {
            session.Delete(target);
        }
    }
}
