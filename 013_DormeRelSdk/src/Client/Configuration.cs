using System;
using System.Collections.Generic;

namespace DormeRel.Sdk.Client
{
    /// <summary>
    /// Represents a set of configuration settings
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Default creation of exceptions for a given method name and response object
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status,
                    String.Format("Error calling {0}: {1}", methodName, response.Content),
                    response.Content);
            }
            if (status == 0)
            {
                return new ApiException(status,
                    String.Format("Error calling {0}: {1}", methodName, response.ErrorMessage), response.ErrorMessage);
            }
            return null;
        };

        private static Configuration _globalConfiguration = new Configuration();

        /// <summary>
        /// Gets or sets the default Configuration.
        /// </summary>
        public static Configuration Default
        {
            get { return _globalConfiguration; }
            set { _globalConfiguration = value ?? new Configuration(); }
        }

        private string _basePath = "http://localhost";
        private ApiClient _apiClient;

        /// <summary>
        /// Gets or sets the base path for API access; an existing ApiClient follows the change.
        /// </summary>
        public virtual string BasePath
        {
            get { return _basePath; }
            set
            {
                _basePath = value;
                if (_apiClient != null)
                    _apiClient.RestClient.BaseUrl = new Uri(_basePath);
            }
        }

        /// <summary>
        /// Gets the API client, created on first use for BasePath.
        /// </summary>
        public virtual ApiClient ApiClient
        {
            get
            {
                if (_apiClient == null) _apiClient = new ApiClient(this);
                return _apiClient;
            }
        }

        /// <summary>
        /// Gets or sets the default header.
        /// </summary>
        public virtual IDictionary<string, string> DefaultHeader { get; set; } = new Dictionary<string, string>();

        private string _accessToken;

        /// <summary>
        /// Gets or sets the bearer token for the Authorization header. With credentials set and
        /// no token yet, the first read fetches one.
        /// </summary>
        public virtual string AccessToken
        {
            get
            {
                if (String.IsNullOrEmpty(_accessToken) && TokenRetriever != null)
                    _accessToken = TokenRetriever.ObtainNewBearerToken();
                return _accessToken;
            }
            set { _accessToken = value; }
        }

        /// <summary>
        /// Gets the token retriever that ApiClient.authenticate uses to fetch AccessToken.
        /// </summary>
        internal TokenRetriever TokenRetriever { get; private set; }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        public void AddDefaultHeader(string key, string value)
        {
            DefaultHeader[key] = value;
        }

        /// <summary>
        /// Sets the OAuth client credentials the bearer token is fetched with.
        /// </summary>
        /// <param name="tokenRetriever">Token retriever.</param>
        public void SetCredentials(TokenRetriever tokenRetriever)
        {
            TokenRetriever = tokenRetriever;
            _accessToken = null;
        }
    }
}
