/*
 * Reads and creates parent records at /ralvobex/parents. The GET path turns every non-null filter
 * argument into a query pair and deserializes the body into a list of parents. The POST path
 * serializes one parent and returns only the status and headers. Both paths build their requests
 * the same way from the shared Configuration: copied default headers, JSON Content-Type and
 * Accept, and an optional bearer token. Both also pass the response to ExceptionFactory, which may
 * throw before any result is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public class ParentsApi : IParentsApi, IApiAccessor
    {
        /// <summary>
        /// Holds a delegate that never throws until a constructor assigns
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public ParentsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With null, this uses Configuration.Default. Otherwise the given instance is stored and
        /// read on each call, so later edits to it affect future requests.
        /// </summary>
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
                // A combined delegate would return only its last target's result, so the getter
                // throws InvalidOperationException instead of returning one.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Every argument is optional and no argument is validated. A call with no arguments sends
        /// a GET with no query string filters.
        /// </summary>
        public ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, string requestTotalCount = null, string parentUniqueId = null, string loginId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null)
        {

            var path = "/ralvobex/parents";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a per-request dictionary, so the Accept and
            // Authorization entries stay local to this call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The body is null for this GET, but a Content-Type is still selected and passed to
            // CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws ArgumentException if DefaultHeader already has an Accept entry.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A pair is added only for a non-null argument, and the pairs appear in the order
            // these lines run. For example, offset 0 with limit 25 adds pairs for both, because 0
            // is not null, while every other filter stays out. An empty string is also non-null,
            // so it is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // This flag is a string, so it passes through ParameterToKeyValuePairs as given rather
            // than as a bool.
            if (requestTotalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "requestTotalCount", requestTotalCount)); // query parameter
            if (parentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (loginId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (highestCompletedLevelOfEducationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highestCompletedLevelOfEducationDescriptor", highestCompletedLevelOfEducationDescriptor)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Without a non-empty access token, no Authorization header is sent.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // The numeric status is taken from the response enum, for example 404 for
            // HttpStatusCode.NotFound.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // "GetParents" and the raw response go to the factory. A non-null result is thrown
                // before any deserialization.
                var exception = ExceptionFactory("GetParents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into List<RalvoBexParent>, and the headers become a
            // name-to-string map. ToDictionary throws on a repeated header name.
            return new ApiResponse<List<RalvoBexParent>>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (List<RalvoBexParent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexParent>)));
        }

        /// <summary>
        /// A null parent throws ApiException(400) and no request is sent. Otherwise the parent is
        /// serialized as the body of a POST to the same path the GET uses.
        /// </summary>
        public ApiResponse<Object> PostParentWithHttpInfo (RalvoBexParent parent)
        {
            // verify the required parameter 'parent' is set
            if (parent == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'parent' when calling ParentsApi->PostParent");

            var path = "/ralvobex/parents";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (parent != null && parent.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(parent); // http body (model) parameter
            }
            else
            {
                postBody = parent; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory sees "PostParent" and the response, and whatever non-null exception
                // it returns is thrown.
                var exception = ExceptionFactory("PostParent", response);
                if (exception != null) throw exception;
            }

            // The POST returns only the status and headers; the data is always null.
            return new ApiResponse<Object>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
