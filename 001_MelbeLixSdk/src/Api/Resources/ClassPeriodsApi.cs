/*
 * Wraps the class-period endpoints of the remote API in four forms each: a plain call, an async
 * call, and a WithHttpInfo version of both that also exposes status code and headers. The plain
 * and async forms only forward their arguments to the matching WithHttpInfo method and return its
 * Data or nothing. Each WithHttpInfo method checks required arguments and builds path, query,
 * header and body collections from the Configuration's default headers and its own arguments. It
 * then sends one request through ApiClient, lets ExceptionFactory turn the response into an
 * exception, and otherwise deserializes the body. Besides create, replace, delete, list and fetch
 * by id, it covers deletes, keyChanges and partitions endpoints filtered by change-version range.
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
    public partial class ClassPeriodsApi : IClassPeriodsApi
    {
        /// <summary>
        /// This initial value yields null for every operation. Both constructors immediately
        /// replace it through the setter, which stores any value, null included.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassPeriodsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ClassPeriodsApi(String basePath)
        {
            // Creates a private Configuration from the base path only. The token and default
            // headers are whatever a new Configuration holds until they are set on
            // this.Configuration.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassPeriodsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ClassPeriodsApi(Configuration configuration = null)
        {
            // A null or omitted argument uses Configuration.Default instead of building a new
            // configuration.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // After this assignment, every request method maps responses through
            // Configuration.DefaultExceptionFactory unless the property is set again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reports the base URL stored in the RestClient, which requests use, rather than the
            // BasePath property. A null client or URL along the chain throws
            // NullReferenceException.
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
                // The getter rejects multicast delegates on every read. Request methods read it
                // only after the call returns, so such a delegate lets the request reach the
                // server and then fails the method with InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter does no checks. Setting null disables exception mapping in each request
            // method of this object, because each one tests for null before calling the factory.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteClassPeriodById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteClassPeriodById (string id, string ifMatch = default)
        {
             // Discards the ApiResponse, so a caller learns of failure only through an exception:
             // the 400 ApiException for a null id, one returned by ExceptionFactory, or anything
             // CallApi itself throws.
             DeleteClassPeriodByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteClassPeriodById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteClassPeriodByIdWithHttpInfo (string id, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->DeleteClassPeriodById");

            // The id fills the {id} placeholder through the pathParams_ entry of the same name,
            // added after the headers are chosen.
            var path_ = "/ralvobex/classPeriods/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call gets a fresh copy of DefaultHeader. The Add calls below throw
            // ArgumentException on a key the defaults already hold, while the bearer token is
            // written by index and replaces any default Authorization.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A JSON Content-Type is chosen even for this bodiless DELETE and passed to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when ifMatch is non-null. An empty string still counts as a
            // value and is sent.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured before the factory runs so it can reach the ApiResponse; for
            // example, a 204 reply is stored as 204.
            int statusCode = (int) response.StatusCode;

            // The property getter runs again here, so a multicast delegate assigned since
            // construction throws InvalidOperationException at this point, after the DELETE has
            // already been sent.
            if (ExceptionFactory != null)
            {
                // The factory sees the operation name and the raw response. Returning null lets
                // this method succeed even when the status is an error code.
                Exception exception = ExceptionFactory("DeleteClassPeriodById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary turns header names into keys and throws ArgumentException if the
            // response repeats a name. Data stays null because nothing is read from the body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteClassPeriodById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteClassPeriodByIdAsync (string id, string ifMatch = default)
        {
             // Awaiting the WithHttpInfo task rethrows any exception stored in it, so this method
             // fails in the same ways as the sync delete, but only when it is awaited.
             await DeleteClassPeriodByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteClassPeriodById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->DeleteClassPeriodById");

            // Because this method is async, the null-id ApiException above is not thrown at the
            // call site. It is stored in the returned Task and surfaces on await.
            var path_ = "/ralvobex/classPeriods/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy is built per call here too, so concurrent async calls sharing one
            // Configuration do not write into each other's header sets.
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This line follows the same rule as the sync delete: If-Match is sent only for a
            // non-null ifMatch, and a duplicate default If-Match key makes Add throw.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured only after CallApiAsync completes, and everything from here
            // on runs after the await resumes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the same name as the sync delete, so it cannot tell the two
                // variants apart by name.
                Exception exception = ExceptionFactory("DeleteClassPeriodById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexClassPeriodDelete> DeletesClassPeriods (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Returns only Data, so status and headers are dropped; callers who need response
             // headers must use the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> localVarResponse = DeletesClassPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // This endpoint lists tracked deletions rather than live class periods. There is no
            // id, pageToken or pageSize, only offset/limit paging and a change-version range.
            var path_ = "/ralvobex/classPeriods/deletes";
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

            // Optional filters are appended in this order when non-null. For example,
            // minChangeVersion 100 and maxChangeVersion 250 with the rest null give two pairs, min
            // first and max second. A range where min exceeds max is not checked here and goes to
            // the server as given.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is still non-null and is sent; only null omits the
            // pair.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot selection travels as a Use-Snapshot header, not in the query, and is added
            // with Add. A Use-Snapshot default header therefore makes this throw
            // ArgumentException.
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
                // The result is mapped under DeletesClassPeriods, and a non-null exception is
                // thrown before any deserialization happens.
                Exception exception = ExceptionFactory("DeletesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of TrackedChangesRalvoBexClassPeriodDelete, and
            // the cast demands that Deserialize return that list type or null.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodDelete>)));
        }

        /// <summary>
        /// DeletesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Forwards all six arguments by position in declaration order. Reordering parameters
             // in either signature would still compile where types match, such as the two long?
             // change versions, and would pass values to the wrong filter.
             ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> localVarResponse = await DeletesClassPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>> DeletesClassPeriodsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // This is the async twin of the deletes fetch. Only the awaited CallApiAsync differs,
            // so its query and header rules must be kept identical to the sync version.
            var path_ = "/ralvobex/classPeriods/deletes";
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
            // The Use-Snapshot header is added with Add here as well, so a matching default header
            // makes the returned Task fail with ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // A multicast ExceptionFactory surfaces here as an InvalidOperationException inside
            // the returned Task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesClassPeriods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodDelete>)));
        }

        /// <summary>
        /// GetClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexClassPeriod> GetClassPeriods (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
             // Forwards twelve arguments in declaration order. schoolId and the change versions
             // are all long?, so a misordered edit would compile and send the wrong filters.
             ApiResponse<List<RalvoBexClassPeriod>> localVarResponse = GetClassPeriodsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, classPeriodName, schoolId, id, officialAttendancePeriod, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
            // The list endpoint shares its path with POST; only the GET method distinguishes
            // listing from creating.
            var path_ = "/ralvobex/classPeriods";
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

            // Both offset/limit and pageToken/pageSize are accepted, and each is sent when
            // non-null; nothing here stops a caller from supplying both styles at once. For
            // example, pageSize 50 alone yields one pageSize pair and no offset or limit.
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
            // classPeriodName is sent verbatim through ParameterToKeyValuePairs. An empty string
            // is non-null and still produces a pair.
            if (classPeriodName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // Unlike the by-id call, id here is an optional query filter, not part of the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // officialAttendancePeriod false is sent as a filter; only null leaves it out.
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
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
                Exception exception = ExceptionFactory("GetClassPeriods", response);
                if (exception != null) throw exception;
            }

            // The result is cast to List<RalvoBexClassPeriod>, and the body is deserialized only
            // after the factory declines to throw.
            return new ApiResponse<List<RalvoBexClassPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexClassPeriod>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassPeriod>)));
        }

        /// <summary>
        /// GetClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexClassPeriod>> GetClassPeriodsAsync (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
             // Awaits the async WithHttpInfo call and returns its Data. Any exception stored in
             // that task is rethrown at this await.
             ApiResponse<List<RalvoBexClassPeriod>> localVarResponse = await GetClassPeriodsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, classPeriodName, schoolId, id, officialAttendancePeriod, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo (int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
            // Mirrors the sync list fetch line for line except for the awaited CallApiAsync, so
            // the filter blocks in both must be changed together.
            var path_ = "/ralvobex/classPeriods";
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
            if (classPeriodName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
            // Use-Snapshot is the last optional value added and the only one here sent as a
            // header; it is included only when useSnapshot is non-null.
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
                Exception exception = ExceptionFactory("GetClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Deserialization follows the factory check, so a response the factory turns into an
            // exception is never parsed.
            return new ApiResponse<List<RalvoBexClassPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexClassPeriod>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassPeriod>)));
        }

        /// <summary>
        /// GetClassPeriodsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexClassPeriod GetClassPeriodsById (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
             // Returns Data alone, so a caller sees whatever Deserialize produced for the body,
             // with no status code available to explain an empty or null result.
             ApiResponse<RalvoBexClassPeriod> localVarResponse = GetClassPeriodsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriodsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->GetClassPeriodsById");

            // Fetch by id: the id is required and goes into the path, unlike the optional id query
            // filter of the list call.
            var path_ = "/ralvobex/classPeriods/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The If-None-Match and Use-Snapshot entries below are added with Add, so either name
            // already present in DefaultHeader makes the call throw ArgumentException before
            // anything is sent.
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds. It is sent verbatim
            // and only when non-null, and how a reply without a body then deserializes is up to
            // ApiClient.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // The factory check sits between receiving the response and deserializing it, so an
            // error mapped here never reaches Deserialize.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetClassPeriodsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single RalvoBexClassPeriod rather than a list, and
            // the cast requires Deserialize to return that type or null.
            return new ApiResponse<RalvoBexClassPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexClassPeriod) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassPeriod)));
        }

        /// <summary>
        /// GetClassPeriodsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexClassPeriod> GetClassPeriodsByIdAsync (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
             // Awaits the async fetch by id and returns the model alone; headers such as any
             // returned entity tag are not kept.
             ApiResponse<RalvoBexClassPeriod> localVarResponse = await GetClassPeriodsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriodsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = default, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->GetClassPeriodsById");

            // Builds the same by-id request asynchronously. The null-id ApiException above lands
            // in the returned Task, not at the call.
            var path_ = "/ralvobex/classPeriods/{id}";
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The header rules match the sync fetch: If-None-Match and Use-Snapshot are each added
            // only when non-null.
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
                Exception exception = ExceptionFactory("GetClassPeriodsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexClassPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexClassPeriod) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassPeriod)));
        }

        /// <summary>
        /// GetClassPeriodsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetClassPeriodsPartitions (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
             // Forwards eight arguments in order and keeps only the InlineResponse200 data.
             ApiResponse<InlineResponse200> localVarResponse = GetClassPeriodsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, classPeriodName, schoolId, id, officialAttendancePeriod, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriodsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetClassPeriodsPartitionsWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
            // The partitions endpoint accepts the list filters but no paging arguments, plus a
            // number parameter. It answers with one InlineResponse200 object rather than a list.
            var path_ = "/ralvobex/classPeriods/partitions";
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

            // number is sent as a query pair only when non-null. A value of 0 is non-null and is
            // sent, and no range is checked before the request.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (classPeriodName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The boolean filter follows the same rule as in the list fetch: false is sent, and
            // only null is omitted.
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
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
                Exception exception = ExceptionFactory("GetClassPeriodsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized to InlineResponse200 and cast; besides the by-id fetch,
            // this is the only single-object result in the class.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetClassPeriodsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetClassPeriodsPartitionsAsync (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
             // Awaits the async partitions call and hands back only its data object.
             ApiResponse<InlineResponse200> localVarResponse = await GetClassPeriodsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, classPeriodName, schoolId, id, officialAttendancePeriod, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetClassPeriodsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetClassPeriodsPartitionsAsyncWithHttpInfo (int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string classPeriodName = default, long? schoolId = default, string id = default, bool? officialAttendancePeriod = default, bool? useSnapshot = default)
        {
            // This async partitions request handles parameters exactly as the sync version does,
            // so both must change together.
            var path_ = "/ralvobex/classPeriods/partitions";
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

            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (classPeriodName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (officialAttendancePeriod != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "officialAttendancePeriod", officialAttendancePeriod)); // query parameter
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
                Exception exception = ExceptionFactory("GetClassPeriodsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexClassPeriodKeyChange> KeyChangesClassPeriods (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Returns only the list of key-change records and drops the response headers.
             ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> localVarResponse = KeyChangesClassPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Key-change feed: it takes the same six arguments and query rules as the deletes feed
            // and differs only in path, operation name and result type.
            var path_ = "/ralvobex/classPeriods/keyChanges";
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

            // For example, offset 100, limit 50 and totalCount true send three pairs in that
            // order. The change-version bounds appear only if given.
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
                Exception exception = ExceptionFactory("KeyChangesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of TrackedChangesRalvoBexClassPeriodKeyChange,
            // and the cast requires that type or null from Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodKeyChange>)));
        }

        /// <summary>
        /// KeyChangesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsAsync (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
             // Awaits the async key-change call; a failure stored in its task is rethrown here.
             ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> localVarResponse = await KeyChangesClassPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesClassPeriods 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>> KeyChangesClassPeriodsAsyncWithHttpInfo (int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Async key-change feed; the only difference from the sync one is the awaited
            // CallApiAsync.
            var path_ = "/ralvobex/classPeriods/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesClassPeriods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodKeyChange>)));
        }

        /// <summary>
        /// PostClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostClassPeriod (RalvoBexClassPeriod classPeriod)
        {
             // Creates a class period and discards the response, so failures arrive only as
             // exceptions from the WithHttpInfo call.
             PostClassPeriodWithHttpInfo(classPeriod);
        }

        /// <summary>
        /// PostClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostClassPeriodWithHttpInfo (RalvoBexClassPeriod classPeriod)
        {
            // verify the required parameter 'classPeriod' is set
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PostClassPeriod");

            // POST to the collection path. The model is the only input, and nothing goes into the
            // path or query.
            var path_ = "/ralvobex/classPeriods";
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

            // Serialize turns the model into the request body. The null check above means a model
            // is always present by this point.
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody_ = classPeriod; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The create is mapped as PostClassPeriod. If the factory returns null, the create
                // is reported as an ApiResponse with no data whatever the status.
                Exception exception = ExceptionFactory("PostClassPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostClassPeriodAsync (RalvoBexClassPeriod classPeriod)
        {
             // Awaits the async create, so a null classPeriod makes the awaited task fail with the
             // 400 ApiException.
             await PostClassPeriodAsyncWithHttpInfo(classPeriod);
        }

        /// <summary>
        /// PostClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostClassPeriodAsyncWithHttpInfo (RalvoBexClassPeriod classPeriod)
        {
            // verify the required parameter 'classPeriod' is set
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PostClassPeriod");

            // Async create; the body and headers are built exactly as in the sync version.
            var path_ = "/ralvobex/classPeriods";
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

            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody_ = classPeriod; // byte array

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
                Exception exception = ExceptionFactory("PostClassPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutClassPeriod (string id, RalvoBexClassPeriod classPeriod, string ifMatch = default)
        {
             // Replaces the class period with the given id and discards the response.
             PutClassPeriodWithHttpInfo(id, classPeriod, ifMatch);
        }

        /// <summary>
        /// PutClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutClassPeriodWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->PutClassPeriod");

            // verify the required parameter 'classPeriod' is set
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PutClassPeriod");

            // Both required checks run before anything is built. If id and classPeriod are both
            // null, the id message is the one thrown, because that check comes first.
            var path_ = "/ralvobex/classPeriods/{id}";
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

            // The id fills the path placeholder while the model becomes the body. Nothing here
            // relates the path id to any field of the model.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody_ = classPeriod; // byte array
            // If-Match is added after the body is set, and only when ifMatch is non-null. The
            // order of these three steps does not matter because each fills a separate collection.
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
                // The result is mapped as PutClassPeriod, the name both put variants share.
                Exception exception = ExceptionFactory("PutClassPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutClassPeriodAsync (string id, RalvoBexClassPeriod classPeriod, string ifMatch = default)
        {
             // Awaits the async put and drops its response; failures stored in its task are
             // rethrown here.
             await PutClassPeriodAsyncWithHttpInfo(id, classPeriod, ifMatch);
        }

        /// <summary>
        /// PutClassPeriod 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutClassPeriodAsyncWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->PutClassPeriod");

            // verify the required parameter 'classPeriod' is set
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PutClassPeriod");

            // Async replace: both required-argument exceptions are captured in the returned Task
            // rather than thrown at the call.
            var path_ = "/ralvobex/classPeriods/{id}";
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The serialized body is built the same way as in the sync put; the earlier null check
            // guarantees a model here.
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody_ = classPeriod; // byte array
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
                // The factory sees PutClassPeriod for both the sync and the async replace.
                Exception exception = ExceptionFactory("PutClassPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
