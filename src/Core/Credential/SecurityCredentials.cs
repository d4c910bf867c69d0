namespace BrariVan.Core.Credential
{
    /// <summary>
    /// Who is calling: the caller builds it. The product's sign-in service is not part of this
    /// component, so nothing here checks a password.
    /// </summary>
    public class SecurityCredentials
    {
        private string _loginName;

        public SecurityCredentials()
        {
        }

        public SecurityCredentials(string loginName)
        {
            _loginName = loginName;
        }

        /// <summary>
        /// Gets or sets the login name of the caller.
        /// </summary>
        public string LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }
    }
}
