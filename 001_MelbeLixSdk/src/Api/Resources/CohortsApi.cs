/*
 * Wraps the cohort endpoints under /ralvobex/cohorts as typed C# calls built on the ApiClient held
 * by Configuration. Each of the eight operations comes in four forms: a plain method that returns
 * only the data, or nothing, and a WithHttpInfo method that does the work and returns status code,
 * headers and data, each with an async twin. Every WithHttpInfo method runs the same steps in
 * order: check required arguments, copy the default headers, choose Content-Type and Accept, add
 * each optional argument only when it is non-null, and attach the bearer token. It then sends the
 * request, lets ExceptionFactory turn the response into an exception, and deserializes the body
 * where a result type exists. Configuration and ExceptionFactory are read afresh on every call, so
 * changing either affects the next request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class CohortsApi : ICohortsApi
    {
        /// <summary>
        /// The initial delegate maps every response to null, so nothing would be thrown for any
        /// status code. Both constructors replace it with DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public CohortsApi(String basePath)
        {
            // Builds a new Configuration that sets only BasePath, so every other setting (token,
            // default headers, client) keeps its Configuration default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Without this, the field initializer's delegate would stay in place and error
            // responses would flow on to deserialization instead of raising an exception.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CohortsApi(Configuration configuration = null)
        {
            // A null argument selects Configuration.Default, so callers who pass nothing share
            // whatever settings that member provides.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors end by installing the same exception factory, so only the
            // Configuration source differs between them.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient rather than from
            // Configuration.BasePath, so it reports the address requests are actually sent to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate returns only the last handler's result, so combined
                // factories are rejected. For example, a factory built as a + b has an invocation
                // list of length 2, and this getter throws. Every WithHttpInfo method reads the
                // getter only after the request has gone out, so the request is still sent, for
                // example a DELETE, and only then does the InvalidOperationException appear.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May return null when a caller set null; the callers check for null and then skip
                // error mapping entirely.
                return _exceptionFactory;
            }
            // No check happens on assignment; a multicast delegate is only rejected later, when
            // the getter is read during a call.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteCohortById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteCohortById (string id, string ifMatch = default)
        {
             // Discards the ApiResponse, so a caller learns of failure only through an exception
             // from ExceptionFactory or the argument check.
             DeleteCohortByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCohortById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteCohortByIdWithHttpInfo (string id, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            // The {id} placeholder is filled from pathParams_, which is passed to CallApi
            // alongside this template.
            var path_ = "/ralvobex/cohorts/{id}";
            // Path, query, header, form and file collections are all passed to CallApi even when
            // empty; this operation fills only path and header entries.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader so that per-call headers never land in the shared configuration
            // dictionary. The copy uses the default case-sensitive comparer, and the later Add
            // calls throw ArgumentException if DefaultHeader already holds the same key.
            // Authorization is written with the indexer instead, so a non-empty AccessToken
            // replaces any default Authorization, while an empty token leaves the default one in
            // place.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE sends no body, so this stays null for CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is chosen even though no body is sent, because CallApi always takes
            // one.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Only application/json is offered as acceptable.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // When SelectHeaderAccept yields null, no Accept header is added and the request goes
            // out without one.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The null test always passes here because a null id has already thrown. For example,
            // id "abc" gives pathParams_ {"id": "abc"} for the "/ralvobex/cohorts/{id}" template.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, which makes the delete conditional on the
            // caller's version tag; leaving it null sends an unconditional delete.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The enum is cast to its numeric value, so a 204 response is stored as the int 204 in
            // the result.
            int statusCode = (int) response.StatusCode;

            // A null factory skips error mapping, and the method then returns normally whatever
            // status the server sent.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can put it in the exception it
                // builds. A non-null result stops the method before the result object is built.
                Exception exception = ExceptionFactory("DeleteCohortById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, and ToDictionary throws ArgumentException if
            // the response carries two headers with the same name. Data is null because this
            // operation has no response model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteCohortById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteCohortByIdAsync (string id, string ifMatch = default)
        {
             // Awaiting here lets errors from the WithHttpInfo twin surface to the caller as
             // exceptions when this task is awaited.
             await DeleteCohortByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCohortById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo (string id, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            // Because this method is async, the ApiException for a null id is stored on the
            // returned task rather than thrown at the call site, so it appears only when the task
            // is awaited.
            var path_ = "/ralvobex/cohorts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Same selection as the synchronous delete; the two methods must be kept in step by
            // hand when either changes.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills the {id} placeholder exactly as the synchronous delete does.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A duplicate If-Match key inherited from DefaultHeader makes this Add throw before
            // any request is sent.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read only after the awaited call completes, so it reflects the finished response.
            int statusCode = (int) response.StatusCode;

            // The getter may throw for a multicast delegate here, after the DELETE has already
            // been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCohortById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; the response body is never read for deletes.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCohortDelete> DeletesCohorts (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Returns only the deserialized list. A caller needing the status code or headers
             // must use DeletesCohortsWithHttpInfo.
             ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> localVarResponse = DeletesCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data may be null when Deserialize yields nothing, since the cast in the
             // WithHttpInfo method lets null through.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // A fixed path with no placeholder, so pathParams_ stays empty.
            var path_ = "/ralvobex/cohorts/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional argument is sent only when it has a value. For example, offset 0 is
            // non-null and is sent, while a null offset leaves the parameter out so the server's
            // default applies.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A value of false is still sent, because only null is skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as a Use-Snapshot header rather than a query parameter, in
            // string form from ParameterToString.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status code is captured before exception mapping so it is ready for the returned
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            // If no exception is produced, the body is deserialized whatever the status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCohorts", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<TrackedChangesRalvoBexCohortDelete>, and the cast
            // throws InvalidCastException if it returns any other type; a null result passes the
            // cast as null.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortDelete>)));
        }

        /// <summary>
        /// DeletesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // The awaited result is unwrapped to its Data, as in the synchronous wrapper.
             ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> localVarResponse = await DeletesCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>> DeletesCohortsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Must stay identical to the synchronous path so both forms hit the same endpoint.
            var path_ = "/ralvobex/cohorts/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Builds the same query as the synchronous form; minChangeVersion and maxChangeVersion
            // are long? and go out only when set.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As in the synchronous form, an inherited Use-Snapshot default header makes this Add
            // throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after CallApiAsync completes; the awaited object is cast to
            // IRestResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCohorts", response);
                if (exception != null) throw exception;
            }

            // Same deserialization target and cast rules as the synchronous deletes query.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortDelete>)));
        }

        /// <summary>
        /// GetCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexCohort> GetCohorts (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
             // Passes all fifteen arguments positionally, so their order must match the
             // GetCohortsWithHttpInfo signature exactly.
             ApiResponse<List<RalvoBexCohort>> localVarResponse = GetCohortsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, useSnapshot);
             // Only the list is returned; paging details sent back in headers are dropped here.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexCohort>> GetCohortsWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
            // The collection path without an id, so every filter below goes in the query string.
            var path_ = "/ralvobex/cohorts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Worked example: GetCohorts(offset: 0, limit: 25, totalCount: false) adds three query
            // entries, offset, limit and totalCount, in that order, while pageToken, pageSize and
            // the remaining filters are null and left out.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are added independently of offset and limit; nothing here
            // stops a caller from sending both styles at once.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each cohort filter becomes its own query entry under the field's name, so several
            // filters can be combined in one request.
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            // In this operation id is a query filter, not a path segment, so a null id is allowed
            // here and simply omitted.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The only header parameter for this operation.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured for the ApiResponse before the factory decides whether to throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohorts", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of RalvoBexCohort; headers are returned alongside it so
            // callers can read any paging or count data the server sends there.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));
        }

        /// <summary>
        /// GetCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexCohort>> GetCohortsAsync (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
             // Positional forwarding of all fifteen arguments, which must stay in the same order
             // as the async WithHttpInfo signature.
             ApiResponse<List<RalvoBexCohort>> localVarResponse = await GetCohortsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
            // Same collection path as the synchronous query.
            var path_ = "/ralvobex/cohorts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same null-means-omit rule for every optional argument: 0, false and empty strings
            // are non-null and are sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            // id is again a query filter here; only null leaves it out.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read only after the awaited request completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohorts", response);
                if (exception != null) throw exception;
            }

            // Deserialized to List<RalvoBexCohort>, with the same cast rules as the synchronous
            // form.
            return new ApiResponse<List<RalvoBexCohort>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));
        }

        /// <summary>
        /// GetCohortsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexCohort GetCohortsById (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
             // Returns the single cohort, or null if Deserialize produced nothing.
             ApiResponse<RalvoBexCohort> localVarResponse = GetCohortsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohortsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            // Placeholder path for the single-item read; a null id has already thrown an
            // ApiException with code 400 before this point, so no request is sent.
            var path_ = "/ralvobex/cohorts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id goes into the path here, unlike GetCohorts, where it is a query filter.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given, which lets the server answer conditionally
            // against the caller's version tag.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Placed after If-None-Match; each header key may appear only once in headerParams_,
            // because Add throws on duplicates.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortsById", response);
                if (exception != null) throw exception;
            }

            // Whatever status the factory lets through, the body is deserialized as one
            // RalvoBexCohort.
            return new ApiResponse<RalvoBexCohort>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
        }

        /// <summary>
        /// GetCohortsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexCohort> GetCohortsByIdAsync (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
             // Forwards id, ifNoneMatch and useSnapshot in the same order as the synchronous form.
             ApiResponse<RalvoBexCohort> localVarResponse = await GetCohortsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohortsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            // Reached only with a non-null id; the null check above fails the returned task
            // instead of throwing at the call.
            var path_ = "/ralvobex/cohorts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same path filling as the synchronous read.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Both conditional headers are optional and are added only when non-null.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortsById", response);
                if (exception != null) throw exception;
            }

            // One RalvoBexCohort is deserialized from the response, or null passes through.
            return new ApiResponse<RalvoBexCohort>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
        }

        /// <summary>
        /// GetCohortsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetCohortsPartitions (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
             // Returns the InlineResponse200 model; the status code and headers are dropped.
             ApiResponse<InlineResponse200> localVarResponse = GetCohortsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohortsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetCohortsPartitionsWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
            // A fixed path with no placeholder, so all arguments go in the query or the headers.
            var path_ = "/ralvobex/cohorts/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is sent only when non-null; with null the server chooses its own value.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            // The filters match the GetCohorts ones, apart from the paging arguments, which this
            // operation does not take.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized to InlineResponse200 and cast; a different runtime type
            // throws InvalidCastException.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetCohortsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetCohortsPartitionsAsync (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
             // Same positional forwarding of eleven arguments as the synchronous wrapper.
             ApiResponse<InlineResponse200> localVarResponse = await GetCohortsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCohortsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCohortsPartitionsAsyncWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string cohortIdentifier = default, long? educationOrganizationId = default, string academicSubjectDescriptor = default, string cohortScopeDescriptor = default, string cohortTypeDescriptor = default, string cohortDescription = default, string id = default, bool? useSnapshot = default)
        {
            // Mirrors the synchronous partitions path.
            var path_ = "/ralvobex/cohorts/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Query building matches the synchronous form entry for entry, in the same order.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization target and cast rules as the synchronous partitions call.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCohortKeyChange> KeyChangesCohorts (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Returns only the key-change list; status and headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> localVarResponse = KeyChangesCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // A fixed path; the arguments match those of the deletes query, with offset and limit
            // paging and a change-version range.
            var path_ = "/ralvobex/cohorts/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Only non-null values are sent. For example, minChangeVersion 100 with
            // maxChangeVersion null sends only the lower bound.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCohorts", response);
                if (exception != null) throw exception;
            }

            // Deserialized to List<TrackedChangesRalvoBexCohortKeyChange>; a null result passes
            // the cast as null.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortKeyChange>)));
        }

        /// <summary>
        /// KeyChangesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Awaits the async twin and unwraps Data.
             ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> localVarResponse = await KeyChangesCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCohorts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>> KeyChangesCohortsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Must stay identical to the synchronous key-changes path.
            var path_ = "/ralvobex/cohorts/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Query building matches the synchronous form, including the Use-Snapshot header for
            // useSnapshot.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCohorts", response);
                if (exception != null) throw exception;
            }

            // Same target type and cast rules as the synchronous key-changes call.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortKeyChange>)));
        }

        /// <summary>
        /// PostCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCohort (RalvoBexCohort cohort)
        {
             // Returns nothing, so the caller gets no status or headers; failures come only as
             // exceptions.
             PostCohortWithHttpInfo(cohort);
        }

        /// <summary>
        /// PostCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostCohortWithHttpInfo (RalvoBexCohort cohort)
        {
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // Posts to the collection path; a null cohort has already thrown an ApiException with
            // code 400 before any request.
            var path_ = "/ralvobex/cohorts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Set below from the serialized cohort before the request is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // cohort is already known to be non-null here, so the first test passes and the model
            // goes through ApiClient.Serialize to become the JSON request body.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            else
                postBody_ = cohort; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before exception mapping, as in the other operations.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCohort", response);
                if (exception != null) throw exception;
            }

            // Data is null because the response body is not read for a POST.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostCohortAsync (RalvoBexCohort cohort)
        {
             // Awaiting surfaces both the argument check and server errors as exceptions at the
             // await.
             await PostCohortAsyncWithHttpInfo(cohort);
        }

        /// <summary>
        /// PostCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCohortAsyncWithHttpInfo (RalvoBexCohort cohort)
        {
            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // Reached only with a non-null cohort; a null one fails the returned task instead.
            var path_ = "/ralvobex/cohorts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Serializes the model into the body, just as the synchronous post does.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            else
                postBody_ = cohort; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCohort", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; the body is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutCohort (string id, RalvoBexCohort cohort, string ifMatch = default)
        {
             // Forwards id, cohort and ifMatch; nothing is returned.
             PutCohortWithHttpInfo(id, cohort, ifMatch);
        }

        /// <summary>
        /// PutCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutCohortWithHttpInfo (string id, RalvoBexCohort cohort, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");

            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // Both id and cohort have been checked for null above, id first, so a call missing
            // both reports the id error.
            var path_ = "/ralvobex/cohorts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Puts the id in the path; for example, id "abc" gives pathParams_ {"id": "abc"}.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The checked cohort is serialized into the body, as in PostCohort.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            else
                postBody_ = cohort; // byte array
            // If-Match makes the replace conditional on the caller's version tag; it is added
            // after the body is set, and a duplicate default header makes this Add throw.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCohort", response);
                if (exception != null) throw exception;
            }

            // Data is null; the status code and headers are all a PUT returns.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutCohortAsync (string id, RalvoBexCohort cohort, string ifMatch = default)
        {
             // Awaits the async twin and discards its ApiResponse.
             await PutCohortAsyncWithHttpInfo(id, cohort, ifMatch);
        }

        /// <summary>
        /// PutCohort 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCohortAsyncWithHttpInfo (string id, RalvoBexCohort cohort, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");

            // verify the required parameter 'cohort' is set
            if (cohort == null)
                throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // Both null checks above fail the returned task rather than throwing at the call,
            // because the method is async.
            var path_ = "/ralvobex/cohorts/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same path filling as the synchronous replace.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same serialization of the cohort into the body as the synchronous replace.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            else
                postBody_ = cohort; // byte array
            // Optional conditional header, sent only when ifMatch is non-null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCohort", response);
                if (exception != null) throw exception;
            }

            // Ends like every write operation: status and headers, with null data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
