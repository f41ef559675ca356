/*
 * Fetches immunization data for one student from a REST GET endpoint, in blocking and async forms.
 * Each form checks uniqueId, builds path, header and query collections for the ApiClient held by
 * Configuration, sends the request, and passes the raw response to ExceptionFactory. If no
 * exception comes back, it deserializes the body into an ApiResponse that also carries the status
 * code and headers. The plain methods only unwrap Data from their WithHttpInfo counterparts.
 * Configuration and ExceptionFactory are set by the constructors and read on every call, so
 * replacing either one affects all later requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using OP = DormeRel.Sdk.v3.Models.Immunizations;

namespace DormeRel.Sdk.v3.Api.Immunizations
{
    /// <summary>
    /// ImmunizationsApi client.
    /// </summary>
    public class ImmunizationsApi : IImmunizationsApi, IApiAccessor
    {
        /// <summary>
        /// The initial factory returns null for every response, so it never raises. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets/Sets the default exception factory.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate yields only the last handler's return value, so
                // exceptions built by earlier handlers would be lost. A null factory is allowed
                // and is returned as is.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        public ImmunizationsApi(string basePath)
        {
            // Builds a separate Configuration that has only BasePath set, so this instance does
            // not share headers or token with Configuration.Default.
            Configuration = new Client.Configuration { BasePath = basePath };
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public ImmunizationsApi(Client.Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default. Headers or an access
            // token changed there then apply to every API object that uses it.
            Configuration = configuration ?? Client.Configuration.Default;
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Legacy helper for readonly default headers.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<string, string> DefaultHeader() =>
            new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) =>
            Configuration.AddDefaultHeader(key, value);

        /// <summary>
        /// Gets the immunization values for 1 student.
        /// </summary>
        public OP.ImmunizationsStudentResponse ImmunizationsStudentsUniqueIdGet(string uniqueId) =>
            ImmunizationsStudentsUniqueIdGetWithHttpInfo(uniqueId).Data;

        /// <summary>
        /// Gets the immunization values for 1 student with HTTP info.
        /// </summary>
        public ApiResponse<OP.ImmunizationsStudentResponse>
            ImmunizationsStudentsUniqueIdGetWithHttpInfo(string uniqueId)
        {
            // A null id is rejected with ApiException code 400 before any request is built. An
            // empty string is not rejected here and goes into the path.
            if (uniqueId == null)
                throw new ApiException(400, "Missing required parameter 'uniqueId' when calling ImmunizationsApi->ImmunizationsStudentsUniqueIdGet");

            var localVarPath = "/immunizations/students/{uniqueId}";
            var pathParams = new Dictionary<string,string>();
            var queryParams = new List<KeyValuePair<string,string>>();
            // Copies the default headers, so adding Accept or Authorization below leaves
            // Configuration.DefaultHeader unchanged.
            var headerParams = new Dictionary<string,string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string,string>();
            var fileParams = new Dictionary<string,FileParameter>();
            object postBody = null;
            // A GET with no body declares no request content types. The client picks
            // reqContentType from this empty list.
            string[] reqContentTypes = Array.Empty<string>();
            string reqContentType = Configuration.ApiClient.SelectHeaderContentType(reqContentTypes);
            string[] acceptTypes = { "application/json" };
            var accept = Configuration.ApiClient.SelectHeaderAccept(acceptTypes);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Fills the {uniqueId} placeholder in localVarPath with the id converted by
            // ParameterToString.
            if (uniqueId != null)
                pathParams.Add("uniqueId", Configuration.ApiClient.ParameterToString(uniqueId));

            // When a token is set, the indexer overwrites any default Authorization header. For
            // example, token "abc" sends "Bearer abc". A null or empty token leaves the headers as
            // they are.
            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // CallApi returns object, so it is cast to IRestResponse to read the status, headers
            // and body.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(
                localVarPath, Method.GET, queryParams, postBody,
                headerParams, formParams, fileParams, pathParams,
                reqContentType
            );

            var status = response.StatusCode;
            // The factory alone decides whether a status counts as an error. If the property is
            // null, no check runs and any response body, including an error body, goes straight to
            // deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory.Invoke("ImmunizationsStudentsUniqueIdGet", response);
                if (exception != null)
                    throw exception;
            }

            // ToDictionary needs distinct header names; a header name repeated in the response
            // makes it throw ArgumentException.
            return new ApiResponse<OP.ImmunizationsStudentResponse>(
                (int)status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (OP.ImmunizationsStudentResponse)Configuration.ApiClient.Deserialize(
                    response, typeof(OP.ImmunizationsStudentResponse)
                )
            );
        }

        /// <summary>
        /// Gets the immunization values for 1 student asynchronously.
        /// </summary>
        public async Task<OP.ImmunizationsStudentResponse>
            ImmunizationsStudentsUniqueIdGetAsync(string uniqueId)
        {
            // Awaits the full response and drops the status code and headers, returning only the
            // deserialized body.
            var apiResponse = await ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(uniqueId);
            return apiResponse.Data;
        }

        /// <summary>
        /// Gets the immunization values for 1 student asynchronously with HTTP info.
        /// </summary>
        public async Task<ApiResponse<OP.ImmunizationsStudentResponse>>
            ImmunizationsStudentsUniqueIdGetAsyncWithHttpInfo(string uniqueId)
        {
            // Repeats the blocking method's steps, so changes to one method need to be made in the
            // other too.
            if (uniqueId == null)
                throw new ApiException(400, "Missing required parameter 'uniqueId' when calling ImmunizationsApi->ImmunizationsStudentsUniqueIdGet");

            var localVarPath = "/immunizations/students/{uniqueId}";
            var pathParams = new Dictionary<string,string>();
            var queryParams = new List<KeyValuePair<string,string>>();
            var headerParams = new Dictionary<string,string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string,string>();
            var fileParams = new Dictionary<string,FileParameter>();
            object postBody = null;
            string[] reqContentTypes = Array.Empty<string>();
            string reqContentType = Configuration.ApiClient.SelectHeaderContentType(reqContentTypes);
            string[] acceptTypes = { "application/json" };
            var accept = Configuration.ApiClient.SelectHeaderAccept(acceptTypes);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (uniqueId != null)
                pathParams.Add("uniqueId", Configuration.ApiClient.ParameterToString(uniqueId));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The awaited result is an object and is cast to IRestResponse, the same as in the
            // blocking path.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(
                localVarPath, Method.GET, queryParams, postBody,
                headerParams, formParams, fileParams, pathParams,
                reqContentType
            );

            var status = response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the blocking call, so the factory cannot tell
                // the two paths apart.
                Exception exception = ExceptionFactory.Invoke("ImmunizationsStudentsUniqueIdGet", response);
                if (exception != null)
                    throw exception;
            }

            // Same result shape as the blocking path: the status code as an int, flattened
            // headers, and the body cast to ImmunizationsStudentResponse.
            return new ApiResponse<OP.ImmunizationsStudentResponse>(
                (int)status,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (OP.ImmunizationsStudentResponse)Configuration.ApiClient.Deserialize(
                    response, typeof(OP.ImmunizationsStudentResponse)
                )
            );
        }

        /// <summary>
        /// Sets the base path.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(string basePath)
        {
            // intentionally empty
        }

        /// <summary>
        /// Gets the base path.
        /// </summary>
        public string GetBasePath() => Configuration.ApiClient.RestClient.BaseUrl.ToString();

        /// <summary>
        /// Gets or sets the configuration object.
        /// </summary>
        public Client.Configuration Configuration { get; set; }
    }
}
