using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Data access for users.
    /// </summary>
    public class UserDAO : DataAccessObject<User>
    {
        private static readonly UserDAO _instance = new UserDAO();

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        public static new UserDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Counts the assets assigned to the user.
        /// </summary>
        public int GetAssetCount(DBSession session, User user)
        {
            return System.Convert.ToInt32(session.Scalar("SELECT COUNT(*) FROM Asset WHERE UserId = @p0", user.Id));
        }
    }
}
