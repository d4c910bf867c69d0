namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The component instance <see cref="AdministrationFactory"/> loads. The product's component
    /// server is not part of this library: the instance runs the component in the caller's process,
    /// keeping the host and port it was given, and works through a new
    /// <see cref="AdministrationDataSource"/>.
    /// </summary>
    public class AdministrationRemote : AdministrationInterceptor
    {
        private string _host = "N/A";
        private int _port = -1;

        public override string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public override int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Keeps the credentials and takes a new data source, told this instance's host and port, as
        /// the secure delegator.
        /// </summary>
        public override void OnInit(object initData)
        {
            base.OnInit(initData);
            SecureDelegator = new AdministrationDataSource(Host, Port);
        }
    }
}
