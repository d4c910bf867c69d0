namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Where a component instance runs. Remote.ToString() names the class the factory builds
    /// ("Administration" + "Remote").
    /// </summary>
    public enum ComponentInstanceType
    {
        /// <summary>
        /// Whatever the deployment decides.
        /// </summary>
        Default,

        /// <summary>
        /// A client of the component at a host and port.
        /// </summary>
        Remote
    }
}
