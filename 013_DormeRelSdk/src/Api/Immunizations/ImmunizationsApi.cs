/*
 * Calls GET /immunizations/students/{uniqueId} in blocking and async forms. Each data-only method
 * delegates to a WithHttpInfo variant, which fills path, query and header collections, adds a
 * bearer token when Configuration holds one, and sends the request through
 * Configuration.ApiClient. ExceptionFactory then gets a chance to turn the response into an
 * exception; otherwise the body is deserialized into ImmunizationsStudentResponse. Configuration
 * and ExceptionFactory are read on every request, so changing them on an instance affects all
 * later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Immunizations;

namespace DormeRel.Sdk.Api.Immunizations
{
    public class ImmunizationsApi : IImmunizationsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a delegate that never produces an exception; both constructors replace it with
        /// DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration holding only BasePath, so this instance does not share
        /// Configuration.Default the way the parameterless path below does.
        /// </summary>
        public ImmunizationsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public ImmunizationsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // With no argument the shared Configuration.Default object is used, so changes made
            // through this.Configuration, such as AccessToken, also change Configuration.Default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the RestClient's BaseUrl rather than Configuration.BasePath, reporting the URL
            // the client actually sends to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate could only return one exception, so any multicast value
                // makes every read throw, and every request reads it. Setting null is allowed and
                // turns off response checking.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Status code and headers from the full response are dropped; only the deserialized body
        /// is returned.
        /// </summary>
        public ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet (string uniqueId, object includeRefusals = null)
        {
             ApiResponse<ImmunizationsStudentResponse> localVarResponse = ImmunizationsStudentsUniqueIdGetWithHttpInfo(uniqueId, includeRefusals);
             return localVarResponse.Data;
        }

        /// <summary>
        /// The null check runs before anything is built, so a missing uniqueId fails locally with
        /// status 400 and no request is sent.
        /// </summary>
        public ApiResponse<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetWithHttpInfo (string uniqueId, object includeRefusals = null)
        {
            // verify the required parameter 'uniqueId' is set
            if (uniqueId == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'uniqueId' when calling ImmunizationsApi->ImmunizationsStudentsUniqueIdGet");

            var path = "/immunizations/students/{uniqueId}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader so the per-request Accept and Authorization entries do not leak
            // into the shared configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A content type is still chosen although postBody stays null for this GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (uniqueId != null) pathParams.Add("uniqueId", this.Configuration.ApiClient.ParameterToString(uniqueId)); // path parameter
            // A null includeRefusals sends no includeRefusals pair at all; the empty first
            // argument is the collection format passed to ParameterToKeyValuePairs.
            if (includeRefusals != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "includeRefusals", includeRefusals)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization copied from DefaultHeader; a null or
                // empty token leaves such an entry in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Captured before the exception check so it is available for the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and raw response; a null result means
                // the response is accepted and deserialized.
                var exception = ExceptionFactory("ImmunizationsStudentsUniqueIdGet", response);
                if (exception != null) throw exception;
            }

            // Header names map to their values as strings, and the Deserialize result is cast to
            // the response type.
            return new ApiResponse<ImmunizationsStudentResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (ImmunizationsStudentResponse) this.Configuration.ApiClient.Deserialize(response, typeof(ImmunizationsStudentResponse)));
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and returns only its Data, as the blocking version
        /// does.
        /// </summary>
        public async System.Threading.Tasks.Task<ImmunizationsStudentResponse> ImmunizationsStudentsUniqueIdGetAsync (string uniqueId, object includeRefusals = null)
        {
             ApiResponse<ImmunizationsStudentResponse> localVarResponse = await ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(uniqueId, includeRefusals);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Mirrors the blocking method step for step, differing only in awaiting CallApiAsync; its
        /// error message and the name given to ExceptionFactory are the same as the blocking
        /// call's.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<ImmunizationsStudentResponse>> ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo (string uniqueId, object includeRefusals = null)
        {
            // verify the required parameter 'uniqueId' is set
            if (uniqueId == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'uniqueId' when calling ImmunizationsApi->ImmunizationsStudentsUniqueIdGet");

            var path = "/immunizations/students/{uniqueId}";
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

            // uniqueId is known non-null here, so the path parameter is always added.
            if (uniqueId != null) pathParams.Add("uniqueId", this.Configuration.ApiClient.ParameterToString(uniqueId)); // path parameter
            if (includeRefusals != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "includeRefusals", includeRefusals)); // query parameter

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as the blocking method: set only when AccessToken is non-empty,
                // replacing any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Read after the awaited call completes, before any exception mapping.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the blocking method, so a factory cannot tell
                // the two apart.
                var exception = ExceptionFactory("ImmunizationsStudentsUniqueIdGet", response);
                if (exception != null) throw exception;
            }

            // Built only when no exception was thrown; Deserialize's result is cast to
            // ImmunizationsStudentResponse.
            return new ApiResponse<ImmunizationsStudentResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (ImmunizationsStudentResponse) this.Configuration.ApiClient.Deserialize(response, typeof(ImmunizationsStudentResponse)));
        }
    }
}
