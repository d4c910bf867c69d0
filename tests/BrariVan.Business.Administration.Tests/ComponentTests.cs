/*
 * Tests how AdministrationFactory builds a client from the component configuration, how the
 * interceptor wraps each call with the observer's Pre and Post hooks and the secure delegator, and
 * how release and dispose failures are logged. FakeDelegator, a DispatchProxy, takes the secure
 * delegator's place so a test can see the arguments passed on or force failures. TestObserver
 * emits an observer class whose hooks record their names. Each test object adds a trace listener
 * writing to a StringWriter so that log entries can be counted. Deploy rewrites the deployment
 * settings and clears the factory's cached flag before the next build.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// A secure delegator for the interceptor tests: it records the arguments of the last call and
    /// throws while Failing is set.
    /// </summary>
    public class FakeDelegator : DispatchProxy
    {
        /// <summary>
        /// While set, every call through the proxy throws, which drives the logged failure paths of
        /// release and dispose.
        /// </summary>
        public bool Failing;
        public object[] LastArguments;

        public static FakeDelegator Create()
        {
            // DispatchProxy.Create returns the interface type, so the result goes through object
            // to reach the generated subclass of FakeDelegator.
            return (FakeDelegator)(object)Create<IAdministrationSecureDelegator, FakeDelegator>();
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // Recorded before the failure check, so the arguments are kept even for calls that
            // throw.
            LastArguments = args;
            if (Failing)
            {
                throw new InvalidOperationException("delegator down");
            }
            // A value-type return gets its default value (0, false) and every other return gets
            // null, so callers can unbox the result; void gives null.
            return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void) ? Activator.CreateInstance(targetMethod.ReturnType) : null;
        }
    }

    /// <summary>
    /// Builds, once per run, an observer class whose 484 hooks record their names in Hooks, in an
    /// assembly that Type.GetType finds by the name the configuration gives.
    /// </summary>
    public static class TestObserver
    {
        /// <summary>
        /// Static and shared by every test; a test clears it before checking a sequence of hooks.
        /// </summary>
        public static readonly List<string> Hooks = new List<string>();
        /// <summary>
        /// Static field initializers run in text order, so Hooks exists before the emitted hooks
        /// are built to load it.
        /// </summary>
        public static readonly Type Type = Build();

        /// <summary>
        /// The name to configure; reading it builds the class.
        /// </summary>
        public static readonly string ClassName = "BrariVan.TestObservers.EmptyObserver, BrariVan.TestObservers";

        private static Type Build()
        {
            // The assembly lives only in memory, so Type.GetType reaches it only through the
            // AssemblyResolve handler added below.
            AssemblyBuilder assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("BrariVan.TestObservers"), AssemblyBuilderAccess.Run);
            TypeBuilder type = assembly.DefineDynamicModule("BrariVan.TestObservers").DefineType("BrariVan.TestObservers.EmptyObserver", TypeAttributes.Public, typeof(AbstractAdministrationObserver));
            // Only abstract members get bodies; each emitted override loads Hooks, pushes the
            // hook's name and calls List.Add, ignoring its own arguments.
            foreach (MethodInfo hook in typeof(AbstractAdministrationObserver).GetMethods().Where(m => m.IsAbstract))
            {
                ILGenerator body = type.DefineMethod(hook.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(void),
                    hook.GetParameters().Select(p => p.ParameterType).ToArray()).GetILGenerator();
                body.Emit(OpCodes.Ldsfld, typeof(TestObserver).GetField("Hooks"));
                body.Emit(OpCodes.Ldstr, hook.Name);
                body.Emit(OpCodes.Callvirt, typeof(List<string>).GetMethod("Add"));
                body.Emit(OpCodes.Ret);
            }
            // Matching the simple name followed by a comma lets a full display name with version
            // or culture parts resolve to this assembly; any other name gets null.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => e.Name.StartsWith("BrariVan.TestObservers,") ? assembly : null;
            return type.CreateType();
        }
    }

    public sealed class ComponentTests : IDisposable
    {
        private const string ImplementationClass = "BrariVan.Business.Administration.AdministrationDataSource, BrariVan.Business.Administration";
        private readonly TestHome _home = new TestHome();
        private readonly StringWriter _log = new StringWriter();
        /// <summary>
        /// Added in the constructor and removed in Dispose, since Trace.Listeners is process-wide
        /// and would otherwise keep collecting entries after the test.
        /// </summary>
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
            // Flushed first so that text still buffered in the listener is counted.
            _listener.Flush();
            // The text is used as a regular expression; each '.' in the expected messages matches
            // any character, including the literal dot.
            return Regex.Matches(_log.ToString(), text).Count;
        }

        /// <summary>
        /// Writes the deployment to the live configuration. The factory reads it once per process
        /// and keeps what it read, so its private flag is cleared for the next call to read it again.
        /// </summary>
        private static void Deploy(string implementationClass, string observerClass)
        {
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration("BrariVan.Business.Administration");
            root.GetSubsection("Deployment").SetParameterValue("ImplementationClass", implementationClass);
            root.GetSubsection("Deployment").SetParameterValue("ObserverClass", observerClass);
            RampComponentConfiguration.SaveComponentConfiguration("BrariVan.Business.Administration", root);
            // The private flag is reached by its name as a string; if it is renamed, GetField
            // returns null and this line throws.
            typeof(AdministrationFactory).GetField("_isInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        [Fact]
        public void FactoryBuildsTheClientWithTheConfiguredObserver()
        {
            // Reading TestObserver.ClassName runs its static initializers, so the observer type
            // and its resolver exist before the factory loads the name.
            Deploy(ImplementationClass, TestObserver.ClassName);
            SecurityCredentials credentials = new SecurityCredentials("tech");

            using (Administration admin = AdministrationFactory.GetInstance(credentials, "server1", 8123))
            {
                // GetInstance with a host and port yields the remote implementation behind the
                // interceptor.
                Assert.IsType<AdministrationRemote>(admin);
                Assert.Equal("server1", admin.Host);
                Assert.Equal(8123, admin.Port);
                Assert.IsType(TestObserver.Type, admin.Observer);
                // A client opened through the home gets the same observer instance, so the factory
                // shares one observer across clients.
                Assert.Same(admin.Observer, _home.Open().Observer);
                TestObserver.Hooks.Clear();
                admin.IsDuplicateLocation("Lab", 0);
                // The interceptor calls the Pre hook before the delegated call and the Post hook
                // after it, and fires only these two for this method.
                Assert.Equal(new[] { "PreIsDuplicateLocation", "PostIsDuplicateLocation" }, TestObserver.Hooks);

                FakeDelegator fake = FakeDelegator.Create();
                ((AdministrationInterceptor)admin).SecureDelegator = (IAdministrationSecureDelegator)fake;
                admin.IsDuplicateLocation("Lab", 0);
                // The caller's credentials go to the delegator as the first argument, ahead of the
                // method's own arguments.
                Assert.Same(credentials, fake.LastArguments[0]);
            }
        }

        [Fact]
        public void FactoryReportsABadDeploymentAndTriesAgain()
        {
            // Each Deploy clears the factory flag, so every bad configuration below is read afresh
            // instead of an earlier error or result being kept.
            Deploy("", "");
            Assert.Equal("Configuration bootstrap error: Implementation class not specified in configuration.", Assert.Throws<ConfigurationException>(() => _home.Open()).Message);
            Deploy("NoNamespaceNoAssembly", "");
            // A name with no comma cannot be split into class and assembly; the failure is wrapped
            // as a component initialization error with the ArgumentOutOfRangeException inside.
            AdministrationException malformed = Assert.Throws<AdministrationException>(() => _home.Open());
            Assert.Same(ErrorCode.ComponentInitializationError, malformed.Code);
            Assert.IsType<ArgumentOutOfRangeException>(malformed.InnerException);
            Deploy("Elsewhere.Impl, Elsewhere, Version=1.0.0.0", "");
            // The remote type name is derived from the implementation class: "Elsewhere.Impl,
            // Elsewhere, ..." keeps the namespace "Elsewhere", replaces the class with
            // AdministrationRemote and keeps only the assembly's simple name, giving
            // "Elsewhere.AdministrationRemote, Elsewhere".
            Assert.Equal("Configuration bootstrap error: Cannot load type: Elsewhere.AdministrationRemote, Elsewhere", Assert.Throws<ConfigurationException>(() => _home.Open()).Message);
            Deploy(ImplementationClass, "No.Such.Observer, Nowhere");
            // An observer class that cannot be loaded is reported with the same bootstrap message
            // format.
            Assert.Equal("Configuration bootstrap error: Cannot load type: No.Such.Observer, Nowhere", Assert.Throws<ConfigurationException>(() => _home.Open()).Message);

            Deploy(ImplementationClass, "");
            // After four failures a valid deployment with an empty observer class builds normally,
            // so a failed read leaves nothing that blocks the next one.
            Assert.IsType<AdministrationRemote>(_home.Open());
        }

        [Fact]
        public void InstanceInformationDescribesTheInstance()
        {
            using (Administration admin = AdministrationFactory.GetInstance(new SecurityCredentials("admin"), "server1", 8123))
            {
                InstanceInformation information = admin.GetInstanceInformation();

                Assert.Equal("BrariVan.Business.Administration", information.ComponentName);
                Assert.Equal(ComponentInstanceType.Remote, information.InstanceType);
                Assert.Equal("server1", information.Host);
                Assert.Equal(8123, information.Port);
            }
            // Without an instance, the factory's static information reports port -1.
            Assert.Equal(-1, AdministrationFactory.GetInstanceInformation().Port);
        }

        [Fact]
        public void FailedReleasesAreLoggedOncePerRun()
        {
            AdministrationInterceptor admin = (AdministrationInterceptor)_home.Open();
            FakeDelegator fake = FakeDelegator.Create();
            admin.SecureDelegator = (IAdministrationSecureDelegator)fake;
            // A successful release logs nothing.
            admin.OnRelease();

            fake.Failing = true;
            admin.OnRelease();
            admin.OnRelease();
            // Two failures in a row give one entry: the failure is logged only once while it keeps
            // repeating.
            Assert.Equal(1, Logged("Problems releasing Secure Delegator. Details: delegator down"));

            fake.Failing = false;
            admin.OnRelease();
            fake.Failing = true;
            admin.OnRelease();
            // A successful release in between ends the run of failures, so the next failure is
            // logged again, giving two entries in all.
            Assert.Equal(2, Logged("Problems releasing"));
        }

        [Fact]
        public void DisposeDropsTheDelegatorEvenWhenItFails()
        {
            AdministrationInterceptor first = (AdministrationInterceptor)_home.Open();
            // The first client is disposed with its own delegator, which does not fail; the count
            // below allows no entry from it.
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

            // Second is disposed twice and third once with the same failing fake, yet one entry is
            // logged: the repeat on second has no delegator left, and the failure on third is not
            // logged again.
            Assert.Equal(1, Logged("Problems disposing Secure Delegator. Details: delegator down"));
            Assert.Null(second.SecureDelegator);
            // Dispose drops the delegator even when it throws, and also drops the observer.
            Assert.Null(third.Observer);
        }
    }
}
