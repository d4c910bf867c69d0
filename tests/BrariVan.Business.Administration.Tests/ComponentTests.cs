using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using BrariVan.Core.Credential;
using BrariVan.Framework.Component;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// A secure delegator for the interceptor tests: it records the arguments of the last call and
    /// throws while Failing is set.
    /// </summary>
    public class FakeDelegator : DispatchProxy
    {
        public bool Failing;
        public object[] LastArguments;

        public static FakeDelegator Create()
        {
            return (FakeDelegator)(object)Create<IAdministrationSecureDelegator, FakeDelegator>();
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            LastArguments = args;
            if (Failing)
            {
                throw new InvalidOperationException("delegator down");
            }
            return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void) ? Activator.CreateInstance(targetMethod.ReturnType) : null;
        }
    }

    /// <summary>
    /// Builds, once per run, an observer class whose 484 hooks have empty bodies, in an assembly
    /// that Type.GetType finds by the name the configuration gives.
    /// </summary>
    public static class TestObserver
    {
        public const string ClassName = "BrariVan.TestObservers.EmptyObserver, BrariVan.TestObservers";

        public static readonly Type Type = Build();

        private static Type Build()
        {
            AssemblyBuilder assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("BrariVan.TestObservers"), AssemblyBuilderAccess.Run);
            TypeBuilder type = assembly.DefineDynamicModule("BrariVan.TestObservers").DefineType("BrariVan.TestObservers.EmptyObserver", TypeAttributes.Public, typeof(AbstractAdministrationObserver));
            foreach (MethodInfo hook in typeof(AbstractAdministrationObserver).GetMethods().Where(m => m.IsAbstract))
            {
                type.DefineMethod(hook.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(void),
                    hook.GetParameters().Select(p => p.ParameterType).ToArray()).GetILGenerator().Emit(OpCodes.Ret);
            }
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => e.Name.StartsWith("BrariVan.TestObservers,") ? assembly : null;
            return type.CreateType();
        }
    }

    public sealed class ComponentTests : IDisposable
    {
        private readonly TestHome _home = new TestHome();
        private readonly StringWriter _log = new StringWriter();
        private readonly TextWriterTraceListener _listener;

        public ComponentTests()
        {
            _listener = new TextWriterTraceListener(_log);
            Trace.Listeners.Add(_listener);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(_listener);
            _home.Dispose();
        }

        private int Logged(string text)
        {
            _listener.Flush();
            return Regex.Matches(_log.ToString(), text).Count;
        }

        [Fact]
        public void InstanceInformationDescribesTheInstance()
        {
            using (Administration admin = _home.Open())
            {
                InstanceInformation information = admin.GetInstanceInformation();

                Assert.Equal("BrariVan.Business.Administration", information.ComponentName);
                Assert.Equal(ComponentInstanceType.Remote, information.InstanceType);
                Assert.Equal(admin.Host, information.Host);
                Assert.Equal(admin.Port, information.Port);
            }
        }

        [Fact]
        public void FailedReleasesAreLoggedOncePerRun()
        {
            AdministrationInterceptor admin = (AdministrationInterceptor)_home.Open();
            FakeDelegator fake = FakeDelegator.Create();
            admin.SecureDelegator = (IAdministrationSecureDelegator)fake;
            admin.OnRelease();

            fake.Failing = true;
            admin.OnRelease();
            admin.OnRelease();
            Assert.Equal(1, Logged("Problems releasing Secure Delegator. Details: delegator down"));

            fake.Failing = false;
            admin.OnRelease();
            fake.Failing = true;
            admin.OnRelease();
            Assert.Equal(2, Logged("Problems releasing"));
        }

        [Fact]
        public void DisposeDropsTheDelegatorEvenWhenItFails()
        {
            AdministrationInterceptor first = (AdministrationInterceptor)_home.Open();
            first.Dispose();
            FakeDelegator fake = FakeDelegator.Create();
            fake.Failing = true;
            AdministrationInterceptor second = (AdministrationInterceptor)_home.Open();
            second.SecureDelegator = (IAdministrationSecureDelegator)fake;
            AdministrationInterceptor third = (AdministrationInterceptor)_home.Open();
            third.SecureDelegator = (IAdministrationSecureDelegator)fake;

            second.Dispose();
            second.Dispose();
            third.Dispose();

            Assert.Equal(1, Logged("Problems disposing Secure Delegator. Details: delegator down"));
            Assert.Null(second.SecureDelegator);
            Assert.Null(third.Observer);
            Assert.Throws<NullReferenceException>(() => second.GetInstanceInformation());
        }
    }
}
