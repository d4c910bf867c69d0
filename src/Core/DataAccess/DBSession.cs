using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using BrariVan.Core.Credential;
using Microsoft.Data.Sqlite;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// A unit of work on the product's database. Objects loaded through the session are tracked;
    /// <see cref="SaveChanges"/> writes back what was persisted, deleted or changed on them.
    /// <see cref="Dispose"/> only disconnects, so the session can connect again; <see cref="Close"/> ends it.
    /// </summary>
    public class DBSession : IDisposable
    {
        private readonly Dictionary<BusinessObject, object[]> _tracked = new Dictionary<BusinessObject, object[]>(ReferenceEqualityComparer.Instance);
        private readonly List<BusinessObject> _persisted = new List<BusinessObject>();
        private readonly List<BusinessObject> _deleted = new List<BusinessObject>();
        private readonly List<Action> _saveHandlers = new List<Action>();
        private SqliteConnection _connection;

        private DBSession()
        {
        }

        /// <summary>
        /// Opens a new session, not yet connected, for the caller.
        /// </summary>
        public static DBSession OpenNew(SecurityCredentials credentials)
        {
            return new DBSession();
        }

        /// <summary>
        /// Connects to the database and returns this session.
        /// </summary>
        public DBSession Connect()
        {
            if (_connection == null)
            {
                _connection = Database.OpenConnection();
            }
            return this;
        }

        /// <summary>
        /// Disconnects; the tracked objects and pending changes stay.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Ends the session, dropping what was not saved.
        /// </summary>
        public void Close()
        {
            Dispose();
            _tracked.Clear();
            _persisted.Clear();
            _deleted.Clear();
            _saveHandlers.Clear();
        }

        /// <summary>
        /// Writes every pending change in one transaction.
        /// </summary>
        public void SaveChanges()
        {
            foreach (Action handler in _saveHandlers.ToArray())
            {
                handler();
            }
            Connect();
            using (SqliteTransaction transaction = _connection.BeginTransaction())
            {
                foreach (BusinessObject target in _deleted)
                {
                    Execute("DELETE FROM " + EntityMap.For(target.GetType()).Table + " WHERE Id = @p0", target.Id);
                    _tracked.Remove(target);
                }
                foreach (BusinessObject target in _persisted.Where(o => !_deleted.Contains(o)))
                {
                    if (target.Id == 0)
                    {
                        Insert(target);
                        Track(target);
                    }
                    else if (!_tracked.ContainsKey(target))
                    {
                        Update(target, EntityMap.For(target.GetType()).Snapshot(target));
                        Track(target);
                    }
                }
                foreach (KeyValuePair<BusinessObject, object[]> entry in _tracked.ToArray())
                {
                    object[] current = EntityMap.For(entry.Key.GetType()).Snapshot(entry.Key);
                    if (entry.Value == null || !current.SequenceEqual(entry.Value))
                    {
                        Update(entry.Key, current);
                        _tracked[entry.Key] = current;
                    }
                }
                transaction.Commit();
            }
            _persisted.Clear();
            _deleted.Clear();
        }

        #region Data access for the DAOs

        /// <summary>
        /// Registers an object to be inserted (Id 0) or updated by the next <see cref="SaveChanges"/>.
        /// </summary>
        internal void Persist(BusinessObject target)
        {
            if (!_persisted.Contains(target))
            {
                _persisted.Add(target);
            }
            if (target.Id != 0 && _tracked.ContainsKey(target))
            {
                _tracked[target] = null;
            }
        }

        /// <summary>
        /// Registers an object to be deleted by the next <see cref="SaveChanges"/>.
        /// </summary>
        internal void Delete(BusinessObject target)
        {
            if (!_deleted.Contains(target))
            {
                _deleted.Add(target);
            }
        }

        /// <summary>
        /// Registers work to do at the start of every <see cref="SaveChanges"/>, such as persisting
        /// the objects an aggregate holds.
        /// </summary>
        internal void AddSaveHandler(Action handler)
        {
            _saveHandlers.Add(handler);
        }

        /// <summary>
        /// Reads the rows a query gives as objects of type T; business objects are tracked, and an
        /// object already tracked for a row is returned instead of a new copy.
        /// </summary>
        internal List<T> Query<T>(string sql, params object[] values)
        {
            EntityMap map = EntityMap.For(typeof(T));
            List<T> result = new List<T>();
            using (SqliteCommand command = CreateCommand(sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object item = map.Read(reader);
                    BusinessObject loaded = item as BusinessObject;
                    if (loaded != null)
                    {
                        BusinessObject known = _tracked.Keys.FirstOrDefault(o => o.GetType() == loaded.GetType() && o.Id == loaded.Id);
                        if (known != null)
                        {
                            item = known;
                        }
                        else
                        {
                            Track(loaded);
                        }
                    }
                    result.Add((T)item);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a statement, values bound as @p0, @p1, ...; returns the rows it changed.
        /// </summary>
        internal int Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query, values bound as @p0, @p1, ...; returns its first value.
        /// </summary>
        internal object Scalar(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteScalar();
            }
        }

        #endregion

        private SqliteCommand CreateCommand(string sql, object[] values)
        {
            Connect();
            SqliteCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, EntityMap.ToStored(values[i]));
            }
            return command;
        }

        private void Track(BusinessObject target)
        {
            _tracked[target] = EntityMap.For(target.GetType()).Snapshot(target);
        }

        private void Insert(BusinessObject target)
        {
            EntityMap map = EntityMap.For(target.GetType());
            IList<PropertyInfo> columns = map.Columns;
            string sql = "INSERT INTO " + map.Table + " (" + String.Join(", ", columns.Select(c => "\"" + c.Name + "\"")) + ") VALUES ("
                + String.Join(", ", columns.Select((c, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
            target.Id = System.Convert.ToInt32(Scalar(sql, columns.Select(c => c.GetValue(target)).ToArray()));
        }

        private void Update(BusinessObject target, object[] stored)
        {
            EntityMap map = EntityMap.For(target.GetType());
            IList<PropertyInfo> columns = map.Columns;
            string sql = "UPDATE " + map.Table + " SET " + String.Join(", ", columns.Select((c, i) => "\"" + c.Name + "\" = @p" + i))
                + " WHERE Id = @p" + columns.Count;
            Execute(sql, stored.Concat(new object[] { target.Id }).ToArray());
        }
    }
}
