 /*
  * Builds ready-to-use Administration clients from deployment configuration. The first call reads
  * the implementation and observer class names, derives the concrete client type name, and
  * resolves both types once under a lock with a double-checked flag; later calls reuse the
  * resolved types. Every call then creates a new client, applies any host or port override,
  * initializes it with the given credentials, and attaches one observer instance that all clients
  * share. BaseException failures pass through unchanged; any other exception is logged and wrapped
  * in an AdministrationException.
  */
 using System;
using BrariVan.Framework.Component;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using Logging = BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration
{
    [System.Diagnostics.DebuggerNonUserCode()]
    public static class AdministrationFactory
    {
        #region Private Static Variables
        /// <summary>
        /// Set only after both types resolve, so a bootstrap that throws leaves it false and the
        /// next call tries again.
        /// </summary>
        private static bool _isInitialized = false;
        /// <summary>
        /// Guards both the one-time type resolution and the lazy creation of the shared observer.
        /// </summary>
        private static object FactoryInitializationLock = new object();
        private static string _wrapperImplementationClass;
        private static Type _wrapperImplementationClassType;
        private static AbstractAdministrationObserver _observer = null;
        private static String _observerClass;
        private static Type _observerClassType;
        #endregion
        #region Static Properties
        private static AbstractAdministrationObserver Observer
        {
            get { return _observer; }
            set { _observer = value; }
        }
        #endregion

        #region Public Static Methods
        public static InstanceInformation GetInstanceInformation()
        {
            // Builds a client with null credentials just to read its instance information.
            return GetInstance(null).GetInstanceInformation();
        }
        #endregion

        #region Private Static methods
        /// <summary>
        /// Must run before type resolution because both class names it fills in are read there.
        /// </summary>
        private static void InitializeDeploymentInformation()
        {
            _wrapperImplementationClass = Administration.ConfigurationManager.DeploymentSpec.ImplementationClass;
            _observerClass = Administration.ConfigurationManager.DeploymentSpec.ObserverClass;
        }

        #endregion

        #region Public Static Factory Methods
        public static Administration GetInstance(SecurityCredentials credentials)
        {
            return GetInstance(ComponentInstanceType.Default, credentials, null, 0);
        }

        public static Administration GetInstance(SecurityCredentials credentials, String host, int port)
        {
            return GetInstance(ComponentInstanceType.Default, credentials, host, port);
        }

        /// <summary>
        /// The public overloads pass null and 0, so the client keeps its own host and port unless a
        /// caller supplies a non-empty host or a positive port.
        /// </summary>
        private static Administration GetInstance(ComponentInstanceType requestedInstanceType, SecurityCredentials credentials, String host, int port)
        {
            try
            {
                if (!_isInitialized)
                {
                    lock (FactoryInitializationLock)
                    {
                        if (!_isInitialized)
                        {
                            // Get the deployment information
                            InitializeDeploymentInformation();

                            if (ValueUtility.IsEmptyOrNullString(_wrapperImplementationClass))
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Implementation class not specified in configuration.");

                            // The derived class name always takes the Remote suffix, whatever
                            // requestedInstanceType holds.
                            String serviceType = ComponentInstanceType.Remote.ToString();
                            Stopwatch sw = Logging.Log.TraceIn(Administration.ServiceLoggingCategory);
                            String[] typeInformation = _wrapperImplementationClass.Split(new char[] { ',' });
                            // Example: "Ns.Impl.AdministrationWrapper, Asm" is cut at its last dot
                            // to "Ns.Impl" and becomes "Ns.Impl.AdministrationRemote, Asm". A
                            // configured value with no comma or no dot in its first part throws
                            // here, and that exception is logged and wrapped below.
                            String currentImplementationClass = typeInformation[0].Substring(0, typeInformation[0].LastIndexOf(".")) + ".Administration" + serviceType + "," + typeInformation[1];
                            _wrapperImplementationClassType = Type.GetType(currentImplementationClass);
                            if (_wrapperImplementationClassType == null)
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Cannot load type: " + currentImplementationClass);
                            // The observer is optional; without a configured class, clients get no
                            // observer.
                            if (ValueUtility.IsNotEmptyOrNullString(_observerClass))
                            {
                                _observerClassType = Type.GetType(_observerClass);
                                if (_observerClassType == null)
                                    throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Cannot load type: " + _observerClass);
                            }
                            // Trace timing covers only the first, initializing call.
                            Logging.Log.TraceOut(Administration.ServiceLoggingCategory, sw);

                            _isInitialized = true;
                        }
                    }
                }

                Administration c = null;
                if (_wrapperImplementationClassType != null)
                {
                    c = (Administration)Activator.CreateInstance(_wrapperImplementationClassType);
                    if (ValueUtility.IsNotEmptyOrNullString(host))
                        c.Host = host;
                    if (port > 0)
                        c.Port = port;
                    // Runs after the host and port overrides so initialization sees them.
                    c.OnInit(credentials);
                    if (_observerClassType != null)
                    {
                        // One observer instance is created on first use and shared by every client
                        // returned afterwards; the lock keeps two first clients from making two.
                        lock (FactoryInitializationLock)
                        {
                            if (Observer == null)
                                Observer = (AbstractAdministrationObserver)Activator.CreateInstance(_observerClassType);
                        }
                        // Every client built after the first one shares this same observer
                        // instance.
                        c.Observer = Observer;
                    }
                }

                return c;
            }
            catch (BaseException)
            {
                // Framework exceptions are rethrown as they are so their error codes are not
                // wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                Logging.Log.Error(Administration.ServiceLoggingCategory, ex);
                throw new AdministrationException(ex, ErrorCode.ComponentInitializationError);
            }
        }

        #endregion

    }
}
