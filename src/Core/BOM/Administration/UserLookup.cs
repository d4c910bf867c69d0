using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A UserLookup1 row.
    /// </summary>
    [Serializable]
    public class UserLookup1 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup1"/>.
    /// </summary>
    [Serializable]
    public class UserLookup1Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup1Collection : List<UserLookup1>
    {
    }

    [Serializable]
    public class UserLookup1InfoCollection : List<UserLookup1Info>
    {
    }

    /// <summary>
    /// A UserLookup2 row.
    /// </summary>
    [Serializable]
    public class UserLookup2 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup2"/>.
    /// </summary>
    [Serializable]
    public class UserLookup2Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup2Collection : List<UserLookup2>
    {
    }

    [Serializable]
    public class UserLookup2InfoCollection : List<UserLookup2Info>
    {
    }

    /// <summary>
    /// A UserLookup3 row.
    /// </summary>
    [Serializable]
    public class UserLookup3 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup3"/>.
    /// </summary>
    [Serializable]
    public class UserLookup3Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup3Collection : List<UserLookup3>
    {
    }

    [Serializable]
    public class UserLookup3InfoCollection : List<UserLookup3Info>
    {
    }

    /// <summary>
    /// A UserLookup4 row.
    /// </summary>
    [Serializable]
    public class UserLookup4 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup4"/>.
    /// </summary>
    [Serializable]
    public class UserLookup4Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup4Collection : List<UserLookup4>
    {
    }

    [Serializable]
    public class UserLookup4InfoCollection : List<UserLookup4Info>
    {
    }

    /// <summary>
    /// A UserLookup5 row.
    /// </summary>
    [Serializable]
    public class UserLookup5 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup5"/>.
    /// </summary>
    [Serializable]
    public class UserLookup5Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup5Collection : List<UserLookup5>
    {
    }

    [Serializable]
    public class UserLookup5InfoCollection : List<UserLookup5Info>
    {
    }

    /// <summary>
    /// A UserLookup6 row.
    /// </summary>
    [Serializable]
    public class UserLookup6 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup6"/>.
    /// </summary>
    [Serializable]
    public class UserLookup6Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup6Collection : List<UserLookup6>
    {
    }

    [Serializable]
    public class UserLookup6InfoCollection : List<UserLookup6Info>
    {
    }

    /// <summary>
    /// A UserLookup7 row.
    /// </summary>
    [Serializable]
    public class UserLookup7 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup7"/>.
    /// </summary>
    [Serializable]
    public class UserLookup7Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup7Collection : List<UserLookup7>
    {
    }

    [Serializable]
    public class UserLookup7InfoCollection : List<UserLookup7Info>
    {
    }

    /// <summary>
    /// A UserLookup8 row.
    /// </summary>
    [Serializable]
    public class UserLookup8 : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="UserLookup8"/>.
    /// </summary>
    [Serializable]
    public class UserLookup8Info : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class UserLookup8Collection : List<UserLookup8>
    {
    }

    [Serializable]
    public class UserLookup8InfoCollection : List<UserLookup8Info>
    {
    }
}
