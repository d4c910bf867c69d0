using System.Collections.Generic;
using System.Reflection;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Gives a wrapper class the begin/cancel/end edit behaviour of IEditableObject: BeginEdit keeps
    /// the values of the wrapped object's public read/write properties, CancelEdit sets them back,
    /// EndEdit keeps the edits.
    /// </summary>
    public class WrapperClassEditableObjectHelper
    {
        private readonly object _wrappedObject;
        private Dictionary<PropertyInfo, object> _savedValues;

        public WrapperClassEditableObjectHelper(object wrappedObject)
        {
            _wrappedObject = wrappedObject;
        }

        /// <summary>
        /// Keeps the current values; ignored while an edit is already open.
        /// </summary>
        public void BeginEdit()
        {
            if (_savedValues != null)
            {
                return;
            }
            _savedValues = new Dictionary<PropertyInfo, object>();
            foreach (PropertyInfo property in _wrappedObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0)
                {
                    _savedValues[property] = property.GetValue(_wrappedObject);
                }
            }
        }

        /// <summary>
        /// Sets back the values kept by BeginEdit and ends the edit.
        /// </summary>
        public void CancelEdit()
        {
            if (_savedValues == null)
            {
                return;
            }
            foreach (KeyValuePair<PropertyInfo, object> saved in _savedValues)
            {
                saved.Key.SetValue(_wrappedObject, saved.Value);
            }
            _savedValues = null;
        }

        /// <summary>
        /// Ends the edit, keeping the values.
        /// </summary>
        public void EndEdit()
        {
            _savedValues = null;
        }
    }
}
