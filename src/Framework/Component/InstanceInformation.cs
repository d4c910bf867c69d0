using System;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Describes a running component instance.
    /// </summary>
    [Serializable]
    public class InstanceInformation
    {
        private string _componentName;
        private ComponentInstanceType _instanceType;
        private string _host;
        private int _port;

        /// <summary>
        /// Gets or sets the name of the component.
        /// </summary>
        public string ComponentName
        {
            get { return _componentName; }
            set { _componentName = value; }
        }

        /// <summary>
        /// Gets or sets where the instance runs.
        /// </summary>
        public ComponentInstanceType InstanceType
        {
            get { return _instanceType; }
            set { _instanceType = value; }
        }

        /// <summary>
        /// Gets or sets the host the instance is reached at.
        /// </summary>
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Gets or sets the port the instance is reached at.
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
    }
}
