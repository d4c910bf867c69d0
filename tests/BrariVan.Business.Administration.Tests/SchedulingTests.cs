using System;
using BrariVan.Business.Administration;
using BrariVan.Core.Security;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public class SchedulingTests
    {
        [Fact]
        public void AdministratorOperationIsTheSecurityComponentsOne()
        {
            SecurableOperation administrator = AdministrationSecurableOperations.AdministratorSecurity;

            Assert.Equal(SecuritySecurableOperations.Administrator.Domain, administrator.Domain);
            Assert.Equal(SecuritySecurableOperations.Administrator.Name, administrator.Name);
            Assert.Equal(SecuritySecurableOperations.Administrator.DefaultPermission, administrator.DefaultPermission);
            Assert.Equal("[1944]", administrator.DisplayText);
            Assert.NotNull(AdministrationSecurableOperations.Instance);
        }
    }
}
