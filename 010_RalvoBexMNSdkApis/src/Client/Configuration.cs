using System;
using System.Collections.Generic;
using RestSharp;

namespace RalvoBex.MN.Sdk.Client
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
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.Content), response.Content);
            if (status == 0)
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.ErrorMessage), response.ErrorMessage);
            return null;
        };

        private static Configuration _default = new Configuration();

        /// <summary>
        /// Gets or sets the default Configuration.
        /// </summary>
        public static Configuration Default
        {
            get { return _default; }
            set { _default = value ?? new Configuration(); }
        }

        private string _basePath = "http://localhost";
        private ApiClient _apiClient;
        private string _accessToken;
        private TokenRetriever _tokenRetriever;

        public Configuration()
        {
            DefaultHeader = new Dictionary<string, string>();
            Timeout = 100000;
            DateTimeFormat = "o";
        }

        /// <summary>
        /// Gets or sets the base path of the API.
        /// </summary>
        public virtual string BasePath
        {
            get { return _basePath; }
            set
            {
                _basePath = value;
                // pass-through to ApiClient if it's set.
                if (_apiClient != null)
                    _apiClient.RestClient.BaseUrl = new Uri(_basePath);
            }
        }

        /// <summary>
        /// Gets the API client, built on the base path when first needed.
        /// </summary>
        public virtual ApiClient ApiClient
        {
            get
            {
                if (_apiClient == null)
                    _apiClient = new ApiClient(this);
                return _apiClient;
            }
        }

        /// <summary>
        /// Gets or sets the default header.
        /// </summary>
        public virtual IDictionary<string, string> DefaultHeader { get; set; }

        /// <summary>
        /// Gets or sets the HTTP timeout (milliseconds) of ApiClient.
        /// </summary>
        public virtual int Timeout { get; set; }

        /// <summary>
        /// Gets or sets the format of DateTime parameters sent in a path, query or header.
        /// </summary>
        public virtual string DateTimeFormat { get; set; }

        /// <summary>
        /// Gets or sets the access token for OAuth2 authentication. With credentials set
        /// (SetCredentials) and no token yet, or the token expired, a new one is fetched.
        /// </summary>
        public virtual string AccessToken
        {
            get
            {
                if (_tokenRetriever != null && (String.IsNullOrEmpty(_accessToken) || _tokenRetriever.Expired))
                    _accessToken = _tokenRetriever.ObtainNewBearerToken();
                return _accessToken;
            }
            set { _accessToken = value; }
        }

        /// <summary>
        /// The profile named in the API's media types that is looked up in Accept and Content-Type.
        /// </summary>
        public virtual string ralvobexProfileLookup { get; set; }

        /// <summary>
        /// The profile put in place of ralvobexProfileLookup in the media types sent.
        /// </summary>
        public virtual string ralvobexProfileSwap { get; set; }

        /// <summary>
        /// Sets the OAuth client credentials the access token is obtained with.
        /// </summary>
        public virtual void SetCredentials(TokenRetriever tokenRetriever)
        {
            _tokenRetriever = tokenRetriever;
            _accessToken = null;
        }

        internal TokenRetriever TokenRetriever
        {
            get { return _tokenRetriever; }
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            DefaultHeader[key] = value;
        }
    }
}
