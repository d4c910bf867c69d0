namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Settings of a component that have no handler of their own, read from its stored
    /// configuration at every call.
    /// </summary>
    public class OtherComponentConfiguration
    {
        private readonly string _componentName;

        protected OtherComponentConfiguration(string componentName)
        {
            _componentName = componentName;
        }

        /// <summary>
        /// Gets a copy of the component's stored configuration.
        /// </summary>
        public ConfigurationSection ComponentRootSection
        {
            get { return RampComponentConfiguration.GetComponentConfiguration(_componentName); }
        }
    }

    /// <summary>
    /// How a component is deployed: the string parameters ImplementationClass (assembly-qualified
    /// name of the class that implements it) and ObserverClass (empty for none) of the "Deployment"
    /// subsection of its configuration, read at every call.
    /// </summary>
    public class ComponentDeploymentSpec
    {
        private const string DeploymentSectionName = "Deployment";
        private readonly string _componentName;

        public ComponentDeploymentSpec(string componentName)
        {
            _componentName = componentName;
        }

        /// <summary>
        /// Gets the assembly-qualified name of the implementation class.
        /// </summary>
        public string ImplementationClass
        {
            get { return GetValue("ImplementationClass"); }
        }

        /// <summary>
        /// Gets the assembly-qualified name of the observer class; empty for none.
        /// </summary>
        public string ObserverClass
        {
            get { return GetValue("ObserverClass"); }
        }

        private string GetValue(string parameterName)
        {
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration(_componentName);
            ConfigurationSection deployment = root == null ? null : root.GetSubsection(DeploymentSectionName);
            return deployment == null ? null : deployment.GetStringParameterValue(parameterName);
        }
    }
}
