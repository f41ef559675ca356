/*
 * Wraps a Configuration and an exception-factory hook for one API resource but sends no requests
 * itself. Both constructors pick the configuration and install
 * Configuration.DefaultExceptionFactory, and GetBasePath reads the base URL back from the
 * configuration's ApiClient.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public class ParentsApi : IParentsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a delegate that returns null for every call, so it never raises anything. Both
        /// constructors replace it at once.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public ParentsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public ParentsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with + from two factories has an invocation list of length 2,
                // so reading the property then throws instead of returning it.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

    }
}
