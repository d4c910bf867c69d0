using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Base of the business objects stored in the database: one row of the table named after the
    /// class, keyed by <see cref="Id"/>; its public read/write properties of plain types are the columns.
    /// </summary>
    [Serializable]
    public abstract class BusinessObject : INotifyPropertyChanged
    {
        private int _id;

        /// <summary>
        /// Raised when a property changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the key of the row; 0 until the object is stored.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { SetValue(ref _id, value); }
        }

        /// <summary>
        /// Sets a field and raises <see cref="PropertyChanged"/> when its value changes.
        /// </summary>
        protected void SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Base of the light views of a business object: the columns of its row that the view's
    /// properties name.
    /// </summary>
    [Serializable]
    public abstract class BusinessObjectInfo
    {
        private int _id;

        /// <summary>
        /// Gets or sets the key of the row.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    /// <summary>
    /// Base of the business objects known by a name.
    /// </summary>
    [Serializable]
    public abstract class NamedBusinessObject : BusinessObject
    {
        private string _name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { SetValue(ref _name, value); }
        }
    }

    /// <summary>
    /// Base of the light views of the business objects known by a name.
    /// </summary>
    [Serializable]
    public abstract class NamedBusinessObjectInfo : BusinessObjectInfo
    {
        private string _name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    /// <summary>
    /// Fills the product's typed collections.
    /// </summary>
    public static class BusinessObjectCollections
    {
        /// <summary>
        /// Adds the items to the collection and returns it.
        /// </summary>
        public static TCollection Into<TCollection, TItem>(this IEnumerable<TItem> items, TCollection collection) where TCollection : ICollection<TItem>
        {
            foreach (TItem item in items)
            {
                collection.Add(item);
            }
            return collection;
        }
    }
}
