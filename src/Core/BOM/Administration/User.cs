using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A User row.
    /// </summary>
    [Serializable]
    public class User : BusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="User"/>.
    /// </summary>
    [Serializable]
    public class UserInfo : BusinessObjectInfo
    {
    }

    [Serializable]
    public class UserCollection : List<User>
    {
    }

    /// <summary>
    /// A user with the information an invoice needs.
    /// </summary>
    [Serializable]
    public class UserWithInvoiceInfo
    {
    }
}
