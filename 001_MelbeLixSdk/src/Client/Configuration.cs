using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// Settings shared by the API classes: base path, bearer token, default headers.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Error status (400 and above) or no response at all (0) becomes an ApiException.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int) response.StatusCode;
            if (status >= 400)
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.Content), response.Content);
            if (status == 0)
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.ErrorMessage), response.ErrorMessage);
            return null;
        };

        /// <summary>
        /// The configuration an API class uses when built without one.
        /// </summary>
        public static Configuration Default { get; set; } = new Configuration();

        private string _basePath = "http://localhost";
        private ApiClient _apiClient;
        private string _accessToken;
        private TokenRetriever _tokenRetriever;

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

        public virtual ApiClient ApiClient
        {
            get { return _apiClient ?? (_apiClient = new ApiClient(this)); }
        }

        public virtual IDictionary<string, string> DefaultHeader { get; set; } = new Dictionary<string, string>();

        /// <summary>HTTP timeout in milliseconds.</summary>
        public virtual int Timeout { get; set; } = 100000;

        /// <summary>Format of DateTime parameters sent in a path, query or header.</summary>
        public virtual string DateTimeFormat { get; set; } = "o";

        /// <summary>
        /// Bearer token for the Authorization header. With credentials set and no token yet,
        /// the first read fetches one.
        /// </summary>
        public virtual string AccessToken
        {
            get
            {
                if (String.IsNullOrEmpty(_accessToken) && _tokenRetriever != null)
                    _accessToken = _tokenRetriever.ObtainNewBearerToken();
                return _accessToken;
            }
            set { _accessToken = value; }
        }

        public void AddDefaultHeader(string key, string value)
        {
            DefaultHeader[key] = value;
        }

        /// <summary>
        /// Sets the OAuth client credentials the bearer token is fetched with.
        /// </summary>
        public void SetCredentials(TokenRetriever tokenRetriever)
        {
            _tokenRetriever = tokenRetriever;
            _accessToken = null;
        }

        internal TokenRetriever TokenRetriever { get { return _tokenRetriever; } }
    }
}
