// Namespaces the first-commit files import whose types other issues add; each line goes when its
// namespace holds a type, and this file goes with the last one.
namespace BrariVan.Core.Configuration { }
namespace BrariVan.Core.Security { }
namespace BrariVan.Core.SystemNotification { }
namespace BrariVan.Core.Localization { }
