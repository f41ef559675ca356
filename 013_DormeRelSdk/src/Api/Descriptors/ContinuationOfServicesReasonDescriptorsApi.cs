/*
 * Wraps one GET endpoint that lists continuation-of-services reason descriptors. A Configuration
 * supplies the API client, the default headers and the access token. The request method builds
 * query parameters from whichever filters are non-null, adds a bearer header when a token is set,
 * and sends the call through the client. It then hands the response to the exception factory
 * before deserializing the body into a list. Each constructor sets the exception factory, and its
 * getter rejects multicast delegates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    public class ContinuationOfServicesReasonDescriptorsApi : IContinuationOfServicesReasonDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The initializer returns null for every response, but both constructors replace it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration holding the given base path instead of using the shared
        /// Configuration.Default.
        /// </summary>
        public ContinuationOfServicesReasonDescriptorsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to the shared Configuration.Default object, so every instance
        /// built this way uses the same client, headers and token.
        /// </summary>
        public ContinuationOfServicesReasonDescriptorsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the base URL from the underlying RestSharp client rather than from
            // Configuration.BasePath.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Throws when several handlers have been combined into the delegate, because only
                // one returned exception can be thrown; a null factory passes through and turns
                // off the error check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Every filter is optional, and a null argument leaves its parameter out of the query
        /// string. The result carries the status code, the response headers and the deserialized
        /// list.
        /// </summary>
        public ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string orderBy = null, bool? totalCount = null, string id = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string codeValue = null, string description = null, string namespace_ = null, string shortDescription = null)
        {

            var path = "/ralvobex/continuationOfServicesReasonDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so that the Accept and Authorization entries added per
            // call do not alter the Configuration's dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The selected content type is passed to CallApi even though postBody stays null for
            // this GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each non-null filter adds its pairs in this order; for example, offset 25 and limit
            // 100 with all others null yields only the offset and limit pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (orderBy != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "orderBy", orderBy)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // The argument is named namespace_ because namespace is a C# keyword, but it is sent
            // under the name "namespace".
            if (namespace_ != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", namespace_)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization value copied from the default headers;
                // a null or empty token leaves that header untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response; a non-null result
                // is thrown, so deserialization runs only when it returns null.
                var exception = ExceptionFactory("GetContinuationOfServicesReasonDescriptors", response);
                if (exception != null) throw exception;
            }

            // Header values are converted to strings, and the body is deserialized by the client
            // and cast to the descriptor list type.
            return new ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexContinuationOfServicesReasonDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexContinuationOfServicesReasonDescriptor>)));
        }
    }
}
