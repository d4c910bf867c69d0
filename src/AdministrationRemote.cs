using System.Linq;
using System.Reflection;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The component instance <see cref="AdministrationFactory"/> loads. The product's component
    /// server is not part of this library: the instance runs the component in the caller's process,
    /// keeping the host and port it was given, and works through a new
    /// <see cref="AdministrationDataSource"/>, telling the instance's observer of each call.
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
            SecureDelegator = ObservedDelegator.Create(this, new AdministrationDataSource(Host, Port));
        }

        /// <summary>
        /// Hands each call on to the data source. When the instance has an observer, the observer's
        /// Pre hook of the call's name and parameters (the call's less the credentials) runs first and
        /// its Post hook after; a call with no such hooks (the lifecycle) is only handed on.
        /// </summary>
        private class ObservedDelegator : DispatchProxy
        {
            private AdministrationRemote _instance;
            private IAdministrationSecureDelegator _dataSource;

            internal static IAdministrationSecureDelegator Create(AdministrationRemote instance, IAdministrationSecureDelegator dataSource)
            {
                IAdministrationSecureDelegator delegator = Create<IAdministrationSecureDelegator, ObservedDelegator>();
                ObservedDelegator observed = (ObservedDelegator)delegator;
                observed._instance = instance;
                observed._dataSource = dataSource;
                return delegator;
            }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                AbstractAdministrationObserver observer = _instance.Observer;
                System.Type[] hookParameters = targetMethod.GetParameters().Skip(1).Select(p => p.ParameterType).ToArray();
                MethodInfo preHook = observer == null ? null : observer.GetType().GetMethod("Pre" + targetMethod.Name, hookParameters);
                if (preHook == null)
                {
                    return Call(targetMethod, _dataSource, args);
                }
                Call(preHook, observer, args.Skip(1).ToArray());
                object value = Call(targetMethod, _dataSource, args);
                Call(observer.GetType().GetMethod("Post" + targetMethod.Name, hookParameters), observer, args.Skip(1).ToArray());
                return value;
            }

            /// <summary>
            /// Calls the method; what it throws reaches the caller as it is.
            /// </summary>
            private static object Call(MethodInfo method, object target, object[] args)
            {
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
