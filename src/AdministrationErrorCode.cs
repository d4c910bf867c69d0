using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// BrariVan.NET 8 component "Administration" error code
    /// </summary>
    [Serializable()]
    public sealed class AdministrationErrorCode : ErrorCode
    {
        /// <summary>
        /// Creates an error code.
        /// </summary>
        /// <param name="code">error code string</param>
        private AdministrationErrorCode(string code)
            : base(code)
        {
        }

        #region Error code constants

        // The first three slots refer to the component where these error codes come from.
        // The fourth slot refers to the stage where the error occurred.
        // The fifth slot refers to the sequential number to distinguish different error codes.

        [DefaultErrorMessage("There is no department whose name is {0} in the database.")]
        public static readonly AdministrationErrorCode NoDepartmentWithThatNameExists = new AdministrationErrorCode("Business.Administration.002");

        /// <summary>
        /// Codes follow the "Business.Administration.NNN" pattern; the numeric part must stay
        /// unique within this class.
        /// </summary>
        [DefaultErrorMessage("A Named Technician cannot have a blank Login value.")]
        public static readonly AdministrationErrorCode NamedTechnicianCannotHaveBlankLoginError = new AdministrationErrorCode("Business.Administration.003");

        [DefaultErrorMessage("An operation required an available EndUser license and none was available.")]
        public static readonly AdministrationErrorCode NoEndUserLicenseAvailableError = new AdministrationErrorCode("Business.Administration.004");

        [DefaultErrorMessage("The user can not be deleted because it is a reviewer on a Change Management Policy.")]
        public static readonly AdministrationErrorCode UserBelongsToChangeManagementPolicyError = new AdministrationErrorCode("Business.Administration.005");

        /// <summary>
        /// The {0} placeholder takes the license kind that was unavailable.
        /// </summary>
        [DefaultErrorMessage("An operation required an available {0} license and none was available.")]
        public static readonly AdministrationErrorCode NoTechnicianLicenseAvailableError = new AdministrationErrorCode("Business.Administration.006");
        #endregion
    }
}
