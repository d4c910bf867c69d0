using System;
using System.Runtime.Serialization;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.Component;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
 
namespace BrariVan.Business.Administration
{
    [Serializable]
    public class AdministrationException : ComponentException
    {
        #region Constructors

        public AdministrationException()
            : base()
        {
        }

        public AdministrationException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public AdministrationException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public AdministrationException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        protected AdministrationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }

}
