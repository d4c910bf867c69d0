using System;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.SystemLog
{
    /// <summary>
    /// A message of the system log.
    /// </summary>
    [Serializable]
    public class SystemLogMessage : BusinessObject
    {
    }
}
