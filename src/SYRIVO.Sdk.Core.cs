namespace SYRIVO.Sdk.Core
{
    using System;
    using System.Configuration;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Reads the SDK's settings from the calling application's configuration file.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// Returns the URL of a service, read from the appSettings key that carries the service's name.
        /// </summary>
        public static string resolveServiceEndpoint(string serviceName)
        {
            return ConfigurationManager.AppSettings[serviceName];
        }
    }

    /// <summary>
    /// Turns the SOAP faults of the SDK's services into the exceptions that the SDK throws.
    /// </summary>
    public class ExceptionResolver
    {
        public static readonly ExceptionResolver Instance = new ExceptionResolver();

        private ExceptionResolver()
        {
        }

        /// <summary>
        /// A client fault (the service refused the request) becomes an ArgumentException, any other
        /// fault an InvalidOperationException; both carry the fault's text and the fault itself.
        /// </summary>
        public Exception DeriveException(SoapException e)
        {
            if (e.Code == SoapException.ClientFaultCode)
            {
                return new ArgumentException(e.Message, e);
            }
            return new InvalidOperationException(e.Message, e);
        }
    }

    /// <summary>
    /// Checks the parameters of the SDK's calls before they are sent.
    /// </summary>
    public static class ParameterValidation
    {
        public static void Validate(string parameterName, string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
            if (value.Length == 0)
            {
                throw new ArgumentException("The value must not be empty.", parameterName);
            }
        }

        public static void Validate(string parameterName, byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
            if (value.Length == 0)
            {
                throw new ArgumentException("The value must not be empty.", parameterName);
            }
        }

        public static void Validate(string parameterName, bool value)
        {
        }
    }
}
