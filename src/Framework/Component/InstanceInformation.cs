using System;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Describes a running component instance.
    /// </summary>
    [Serializable]
    public class InstanceInformation
    {
    }
}
