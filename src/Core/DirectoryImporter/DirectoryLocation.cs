using System;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// Where a directory is, the base to search from and how to bind.
    /// </summary>
    [Serializable]
    public class DirectoryLocation
    {
    }

    /// <summary>
    /// The objects a directory search found.
    /// </summary>
    [Serializable]
    public class DirectoryObjectCollection
    {
    }
}
