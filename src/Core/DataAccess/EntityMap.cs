using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// How a class maps to a table: the table is named after the class, the columns after its
    /// public read/write properties of plain types, the key is Id.
    /// </summary>
    internal sealed class EntityMap
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private static readonly ConcurrentDictionary<Type, EntityMap> _maps = new ConcurrentDictionary<Type, EntityMap>();

        private readonly Type _type;
        private readonly Dictionary<string, PropertyInfo> _properties = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly List<PropertyInfo> _columns = new List<PropertyInfo>();

        private EntityMap(Type type)
        {
            _type = type;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0 && IsPlain(property.PropertyType))
                {
                    _properties[property.Name] = property;
                    if (property.Name != "Id")
                    {
                        _columns.Add(property);
                    }
                }
            }
        }

        public static EntityMap For(Type type)
        {
            return _maps.GetOrAdd(type, t => new EntityMap(t));
        }

        public string Table
        {
            get { return _type.Name; }
        }

        /// <summary>
        /// The mapped properties other than Id.
        /// </summary>
        public IList<PropertyInfo> Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// Builds an object from the current row, setting each property a column of the row names.
        /// </summary>
        public object Read(IDataRecord record)
        {
            object target = Activator.CreateInstance(_type, true);
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo property;
                if (_properties.TryGetValue(record.GetName(i), out property))
                {
                    property.SetValue(target, FromStored(record.GetValue(i), property.PropertyType));
                }
            }
            return target;
        }

        /// <summary>
        /// The stored values of the columns, in the order of <see cref="Columns"/>.
        /// </summary>
        public object[] Snapshot(object target)
        {
            object[] values = new object[_columns.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ToStored(_columns[i].GetValue(target));
            }
            return values;
        }

        /// <summary>
        /// The value a column holds for a property value.
        /// </summary>
        public static object ToStored(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ToStoredDateTime((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            if (value is Enum)
            {
                return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// The property value a column value gives.
        /// </summary>
        public static object FromStored(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (target == typeof(DateTime))
            {
                return DateTime.SpecifyKind(DateTime.ParseExact((string)value, DateFormat, CultureInfo.InvariantCulture), DateTimeKind.Utc);
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value a round trip through the database gives: UTC, to the millisecond.
        /// </summary>
        public static DateTime ToStoredDateTime(DateTime value)
        {
            DateTime utc = value.ToUniversalTime();
            return new DateTime(utc.Ticks - utc.Ticks % TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
        }

        private static bool IsPlain(Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            return target.IsPrimitive || target.IsEnum || target == typeof(string) || target == typeof(DateTime)
                || target == typeof(decimal) || target == typeof(byte[]);
        }
    }
}
