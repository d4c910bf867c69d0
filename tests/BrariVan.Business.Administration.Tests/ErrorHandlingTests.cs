using System;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public class ErrorHandlingTests
    {
        [Fact]
        public void LicenseMessageTakesTheLicenseKind()
        {
            LicenseUnavailableException ex = new LicenseUnavailableException(AdministrationErrorCode.NoTechnicianLicenseAvailableError, "Named");

            Assert.Equal("An operation required an available Named license and none was available.", ex.Message);
            Assert.Same(AdministrationErrorCode.NoTechnicianLicenseAvailableError, ex.Code);
        }

        [Fact]
        public void WrappedExceptionIsTheInnerException()
        {
            InvalidOperationException inner = new InvalidOperationException("boom");

            AdministrationException ex = new AdministrationException(inner, AdministrationErrorCode.NoDepartmentWithThatNameExists, "Sales");

            Assert.Same(inner, ex.InnerException);
            Assert.Equal("There is no department whose name is Sales in the database.", ex.Message);
            Assert.Equal("boom", new InvalidLicensedTechnicianException(inner).Message);
        }

        [Fact]
        public void ServerTimeoutIsFoundByExactId()
        {
            EmailServerTimeoutCollection timeouts = new EmailServerTimeoutCollection();
            timeouts.Add(new EmailServerTimeout("1", 10));
            timeouts.Add(new EmailServerTimeout("5", 50));

            Assert.Equal("5", timeouts.GetDetailByServerTimeout("5").ServerTimeoutId);
            Assert.Null(timeouts.GetDetailByServerTimeout("05"));
            Assert.Null(timeouts.GetDetailByServerTimeout(""));
        }
    }
}
