/*
 * Sends HTTP requests for restraint event resources under /ralvobex/restraintEvents: list, fetch
 * by id, partitions, tracked deletes, key changes, create, replace and delete. Each operation has
 * a sync and an async plain method that return only the Data of a WithHttpInfo method, which does
 * the work. That method checks required arguments and copies Configuration.DefaultHeader. It adds
 * Accept, path, query and header values only when they are non-null, sets a Bearer Authorization
 * header when Configuration.AccessToken is non-empty, and calls Configuration.ApiClient. The
 * response then goes to ExceptionFactory, which may throw, before status, headers and the
 * deserialized body fill an ApiResponse.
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
    public partial class RestraintEventsApi : IRestraintEventsApi
    {
        /// <summary>
        /// Placeholder delegate that maps any response to no exception. Both constructors replace
        /// it with Configuration.DefaultExceptionFactory, so it only matters until a constructor
        /// body runs.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestraintEventsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public RestraintEventsApi(String basePath)
        {
            // Builds a new Configuration with only BasePath set from the argument. Headers,
            // AccessToken and ApiClient are whatever a new Configuration starts with, and anything
            // else must be set on the Configuration property afterwards.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the ExceptionFactory setter, so the multicast check in the getter does
            // not run here. It runs later, on each read during an API call.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestraintEventsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public RestraintEventsApi(Configuration configuration = null)
        {
            // A null argument, including the default when no argument is given, selects
            // Configuration.Default instead of building a new Configuration as the string
            // constructor does. A non-null argument is stored by reference, so later changes the
            // caller makes to that object reach this instance.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Same factory assignment as in the string constructor, so both ways of building the
            // object start with the same response-to-exception policy.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient rather than from a BasePath
            // property, so it reports what the HTTP client holds. A null ApiClient, RestClient or
            // BaseUrl makes this line throw NullReferenceException.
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
            // Read twice in each API method, once for the null check and once to invoke the
            // delegate, so the validation below runs on both reads.
            get
            {
                // A delegate combined with +=, for example from two lambdas, has an invocation
                // list of length 2 and is refused, because invoking it would keep only the last
                // target's returned exception. A single delegate has length 1 and passes, and a
                // null field skips the check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Thrown from the getter, so it surfaces from the API method that reads
                    // ExceptionFactory, which happens after the HTTP request has already been
                    // sent.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May return null, which the API methods take as the signal to skip exception
                // creation entirely.
                return _exceptionFactory;
            }
            // Stores any value without checks. A multicast delegate is only rejected later, when
            // read, and null turns off response-to-exception mapping for this instance.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteRestraintEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteRestraintEventById (string id, string ifMatch = null)
        {
             // Returns nothing, so the status code and headers from the WithHttpInfo call are
             // dropped. Failures reach the caller only as exceptions.
             DeleteRestraintEventByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteRestraintEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

            // The {id} placeholder is paired with the pathParams_ entry keyed id, added further
            // down. The two spellings must stay the same.
            var path_ = "/ralvobex/restraintEvents/{id}";
            // Holds values for placeholders in path_. It stays empty for routes that have none.
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so one name could appear more than once.
            // DELETE sends no query values here, so it stays empty.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a new dictionary. The Accept, If-Match
            // and Authorization entries added below therefore stay local to this call and leave
            // Configuration.DefaultHeader unchanged.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections are passed to CallApi but stay empty for this JSON
            // endpoint.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The request carries no payload. Only the path and the headers describe it.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // ApiClient picks the Content-Type from this single-entry list. The result is passed
            // to CallApi even though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The chosen Accept value may be null. In that case no Accept header is added here,
            // and only DefaultHeader could supply one.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Dictionary.Add raises ArgumentException if the copied DefaultHeader already holds an
            // equal Accept key. The indexer used for Authorization overwrites instead.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is known to be non-null here, so the path value is always added.
            // ParameterToString supplies the text used for the URL.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller gives a value. Under HTTP conditional request
            // rules, a server honouring it applies the delete only when the resource's current
            // entity tag matches; without it, the delete is unconditional.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The cast exposes the HttpStatusCode enum as its number, so NoContent becomes 204.
            // The value is kept for the ApiResponse and is not checked here.
            int statusCode = (int) response.StatusCode;

            // Every response, success or not, goes to the factory, which alone decides whether it
            // becomes an exception. A null factory lets all responses through.
            if (ExceptionFactory != null)
            {
                // The operation name is passed along with the response so the factory can tell the
                // calls apart.
                Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
                // A null result means the response is accepted, and the method goes on to build
                // its return value.
                if (exception != null) throw exception;
            }

            // Data is null because this DELETE reads no model from the body; callers use
            // StatusCode and Headers instead. ToDictionary makes one entry per header name and
            // raises ArgumentException if two headers share a name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteRestraintEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteRestraintEventByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the detailed call and discards its ApiResponse. The returned Task completes
             // once the request and the exception check have finished.
             await DeleteRestraintEventByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteRestraintEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

            // Inside an async method, the missing-id ApiException above is not thrown at the call
            // site. It is stored in the returned Task and raised when that Task is awaited.
            var path_ = "/ralvobex/restraintEvents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader. Authorization is set later with the indexer: with
            // AccessToken abc, the value becomes Bearer abc and replaces any Authorization from
            // the defaults. A null or empty token leaves the defaults untouched.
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
            // Same Accept negotiation as the synchronous delete. The request differs only in
            // awaiting CallApiAsync instead of calling CallApi.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Stores the string form of id for the {id} placeholder. The route key and the
            // dictionary key must stay spelled the same.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An empty-string ifMatch is still added as a header, since only null is skipped.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response arrives. Nothing above this line inspects the
            // response.
            int statusCode = (int) response.StatusCode;

            // An exception raised here, whether from the factory or from its multicast check in
            // the getter, is stored in the Task like any other failure.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
                // Throwing here ends the method before the headers are copied, so the caller gets
                // the exception instead of an ApiResponse.
                if (exception != null) throw exception;
            }

            // Same shape as the synchronous delete: status and headers, with no Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Unwraps Data. The status code and headers are dropped, and Data can be null if
             // Deserialize returned null.
             ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> localVarResponse = DeletesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed route with no placeholders, so pathParams_ stays empty and every filter
            // travels as a query pair or a header.
            var path_ = "/ralvobex/restraintEvents/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Headers start as a copy of the defaults. Only Accept, Use-Snapshot and Authorization
            // may be added in this method.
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
            // Accept comes from the same single-entry list. A null answer from SelectHeaderAccept
            // leaves it out.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Checks for null, not for zero. An offset of 0 is still sent, while an omitted offset
            // adds nothing to the query.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // For example, offset 50 and limit 25 add their pairs in the order of these checks:
            // offset first, then limit.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Lower end of the change-version range. It is sent independently of maxChangeVersion,
            // and the code does not compare the two.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper end of the range. A value below minChangeVersion is passed on unchanged.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool, so false is sent just like true, because only null is skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes as a header, not a query pair, and its text comes from
            // ParameterToString. It is added with Add, so an equal key already copied from
            // DefaultHeader raises ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // A 200 response becomes the number 200 stored in the result. The method does not
            // branch on it.
            int statusCode = (int) response.StatusCode;

            // If the factory lets a failed response through, deserialization below still runs on
            // that response's body.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialize turns the body into the list type. The cast raises InvalidCastException
            // if it returns another type, and a null result passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
        }

        /// <summary>
        /// DeletesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the detailed call and hands back just the list. Awaiting surfaces any
             // ApiException or factory exception stored in that Task.
             ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> localVarResponse = await DeletesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same deletes route as the synchronous method, so the two must be changed together.
            var path_ = "/ralvobex/restraintEvents/deletes";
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

            // Query pairs are built in the same order as in the synchronous method: offset, limit,
            // minChangeVersion, maxChangeVersion, totalCount.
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
            // Header parameter rather than query parameter. When useSnapshot is null, no
            // Use-Snapshot header is sent at all.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The awaited response is complete here, and statusCode is taken from it before any
            // exception check.
            int statusCode = (int) response.StatusCode;

            // Exceptions thrown in this block, including InvalidOperationException from a
            // multicast factory, make the returned Task fail with them.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized with the same target type as in the synchronous method, so
            // both return forms agree.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
        }

        /// <summary>
        /// GetRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexRestraintEvent> GetRestraintEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
             // Arguments are forwarded by position, so their order must match the WithHttpInfo
             // signature. Several are strings, so a reordering would still compile.
             ApiResponse<List<RalvoBexRestraintEvent>> localVarResponse = GetRestraintEventsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
            // Collection route. PostRestraintEvent uses the same path, and the HTTP method passed
            // to CallApi tells the two apart.
            var path_ = "/ralvobex/restraintEvents";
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

            // Offset-based paging. For example, offset 0 with limit 25 sends both values, since
            // zero is not null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize form a second paging style. The code sends whichever are set,
            // including both styles at once, and does not check them against each other.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is checked only for null. Zero or negative values are sent as given.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each remaining filter adds its pairs only when set. With schoolId and
            // studentUniqueId given and the rest null, only those two names join the query.
            if (restraintEventIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
            // schoolId is a long. A null value means no school filter is sent.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            // The text form of eventDate is chosen by ParameterToKeyValuePairs, not here. This
            // method does no date formatting or time zone conversion.
            if (eventDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            // Here id is a query filter on the list route, unlike GetRestraintEventsById, which
            // puts id into the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is added after the query pairs but lives in the headers, so its
            // position does not affect the URL.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status from the completed synchronous call. The calling thread was blocked
            // until CallApi returned.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name GetRestraintEvents is shared with the async variant, so the factory
                // cannot tell sync from async calls by name.
                Exception exception = ExceptionFactory("GetRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of RalvoBexRestraintEvent. totalCount only changes the query,
            // and nothing in this method reads a count from the response.
            return new ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRestraintEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
        }

        /// <summary>
        /// GetRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
             // Forwards the same fifteen arguments, in the same order, as the synchronous wrapper.
             // The returned list is the Data of the awaited ApiResponse.
             ApiResponse<List<RalvoBexRestraintEvent>> localVarResponse = await GetRestraintEventsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
            // Route shared with the synchronous list call and with POST.
            var path_ = "/ralvobex/restraintEvents";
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

            // Query building mirrors the synchronous list call line for line, so a new filter must
            // be added to both.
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
            if (restraintEventIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            // eventDate is sent whenever it has a value, including DateTime.MinValue, since only
            // null is skipped.
            if (eventDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // A useSnapshot of false still produces a Use-Snapshot header. Only null omits it.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the awaited response, for example 200 for HttpStatusCode.OK.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // An exception produced here makes the returned Task fail, so callers of
                // GetRestraintEventsAsync see it when awaiting.
                Exception exception = ExceptionFactory("GetRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Same deserialization as the synchronous list call. Data is null if Deserialize
            // returns null.
            return new ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRestraintEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
        }

        /// <summary>
        /// GetRestraintEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexRestraintEvent GetRestraintEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so a caller using ifNoneMatch cannot see whether the status
             // was 304. Call the WithHttpInfo form to read StatusCode.
             ApiResponse<RalvoBexRestraintEvent> localVarResponse = GetRestraintEventsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

            // Item route. id was checked above, before any collection is built.
            var path_ = "/ralvobex/restraintEvents/{id}";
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

            // The id goes into the path, so its text from ParameterToString becomes part of the
            // request URL.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag from an earlier fetch. Under HTTP conditional
            // rules, a matching tag lets the server answer 304 Not Modified instead of resending
            // the event.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added after If-None-Match. The two headers are independent, and either can be null.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // A 304 arrives here as the number 304 without special treatment. The factory below
            // decides whether it counts as an error.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async item fetch.
                Exception exception = ExceptionFactory("GetRestraintEventsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single RalvoBexRestraintEvent rather than a list. An ETag header, if
            // present, stays in the Headers dictionary for a later ifNoneMatch or ifMatch.
            return new ApiResponse<RalvoBexRestraintEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRestraintEvent) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
        }

        /// <summary>
        /// GetRestraintEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the detailed item fetch and returns only the event.
             ApiResponse<RalvoBexRestraintEvent> localVarResponse = await GetRestraintEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

            // Same item route as delete, put and the synchronous fetch. Only the HTTP method
            // differs.
            var path_ = "/ralvobex/restraintEvents/{id}";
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

            // Path value for {id}. id is non-null here, because the check above would otherwise
            // have ended the Task with an ApiException.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional header for the async fetch. An empty string is sent; only null is
            // skipped.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited item fetch, kept in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // If the factory maps this response to an exception, the awaiting caller receives
                // it and no event is deserialized.
                Exception exception = ExceptionFactory("GetRestraintEventsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization, the same as in the synchronous fetch.
            return new ApiResponse<RalvoBexRestraintEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRestraintEvent) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
        }

        /// <summary>
        /// GetRestraintEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetRestraintEventsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
             // Forwards eleven arguments by position to the detailed call and returns its Data as
             // InlineResponse200.
             ApiResponse<InlineResponse200> localVarResponse = GetRestraintEventsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetRestraintEventsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
            // Partitions route. It takes the list call's filters plus number, but no offset, limit
            // or page arguments.
            var path_ = "/ralvobex/restraintEvents/partitions";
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

            // number is sent as given when it is non-null; for example, number 4 adds a number
            // pair. No range check happens here.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (restraintEventIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (eventDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            // id is a query filter here, as in the list call.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Header flag, handled the same way as in the list call.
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
                // The operation name GetRestraintEventsPartitions lets the factory tell this call
                // from the list call, which shares the route prefix.
                Exception exception = ExceptionFactory("GetRestraintEventsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as InlineResponse200, a single object rather than a list.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetRestraintEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetRestraintEventsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
             // Async form. It awaits the detailed call and returns its InlineResponse200 Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetRestraintEventsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, restraintEventIdentifier, schoolId, studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor, eventDate, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetRestraintEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetRestraintEventsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null)
        {
            // Same partitions route as the synchronous method.
            var path_ = "/ralvobex/restraintEvents/partitions";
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

            // Query pairs are added in the same order as in the synchronous partitions call.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (restraintEventIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "restraintEventIdentifier", restraintEventIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (educationalEnvironmentDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            // eventDate is converted by ParameterToKeyValuePairs; this method does no date
            // formatting.
            if (eventDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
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

            // Factory check for the async partitions call. A returned exception makes the Task
            // fail.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetRestraintEventsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same InlineResponse200 deserialization as in the synchronous partitions call.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards six arguments and returns only the list of key change records.
             ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> localVarResponse = KeyChangesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // keyChanges route. It takes the same paging and change-version arguments as the
            // deletes route.
            var path_ = "/ralvobex/restraintEvents/keyChanges";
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

            // Paging and version filters are added in the same order, and under the same null
            // rules, as in DeletesRestraintEvents.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent as true or false; null leaves it off.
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
                // The operation name KeyChangesRestraintEvents identifies this route to the
                // factory.
                Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key change records. Data can be null if Deserialize
            // returns null.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
        }

        /// <summary>
        /// KeyChangesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the detailed key change call and returns its list.
             ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> localVarResponse = await KeyChangesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesRestraintEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Route shared with the synchronous key change call.
            var path_ = "/ralvobex/restraintEvents/keyChanges";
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
            // Use-Snapshot header for the async key change call, omitted when null.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // Any exception from the factory here makes the returned Task fail before
            // deserialization runs.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Same list type and deserialization as the synchronous key change call.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
        }

        /// <summary>
        /// PostRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostRestraintEvent (RalvoBexRestraintEvent restraintEvent)
        {
             // Sends the event and discards the response. To read the status or headers, call
             // PostRestraintEventWithHttpInfo instead.
             PostRestraintEventWithHttpInfo(restraintEvent);
        }

        /// <summary>
        /// PostRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostRestraintEventWithHttpInfo (RalvoBexRestraintEvent restraintEvent)
        {
            // verify the required parameter 'restraintEvent' is set
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

            // Collection route used with POST to create an event. No path placeholder is involved.
            var path_ = "/ralvobex/restraintEvents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is set below to the serialized event.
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

            // The event goes through ApiClient.Serialize to become the request body sent with the
            // Content-Type chosen above.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody_ = restraintEvent; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the create call. A Location header, if the server sends one, is reachable
            // only through the Headers of the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the POST response under the name PostRestraintEvent.
                Exception exception = ExceptionFactory("PostRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // No Data: the response body is not deserialized for a create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostRestraintEventAsync (RalvoBexRestraintEvent restraintEvent)
        {
             // Async create. It awaits the detailed call and drops its ApiResponse.
             await PostRestraintEventAsyncWithHttpInfo(restraintEvent);
        }

        /// <summary>
        /// PostRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo (RalvoBexRestraintEvent restraintEvent)
        {
            // verify the required parameter 'restraintEvent' is set
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

            // Same collection route as the synchronous create and the list calls.
            var path_ = "/ralvobex/restraintEvents";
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

            // Serialization happens before the request is sent, so a serializer exception makes
            // the Task fail without any HTTP call.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody_ = restraintEvent; // byte array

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
                // The exception for the async create, if the factory returns one, makes the Task
                // fail.
                Exception exception = ExceptionFactory("PostRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, as the synchronous create does.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutRestraintEvent (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
             // Replaces the event at id. The response is discarded, so failures surface only as
             // exceptions.
             PutRestraintEventWithHttpInfo(id, restraintEvent, ifMatch);
        }

        /// <summary>
        /// PutRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutRestraintEventWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");

            // verify the required parameter 'restraintEvent' is set
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

            // Item route for PUT. id and restraintEvent were checked above in that order, so a
            // call with both null reports the missing id.
            var path_ = "/ralvobex/restraintEvents/{id}";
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

            // Fills {id} from the argument. Any id inside the serialized body is not compared with
            // it here.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The whole event is serialized into the PUT body. Nothing here merges it with the
            // stored resource.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody_ = restraintEvent; // byte array
            // If-Match makes the replace conditional under HTTP rules. Passing the ETag from an
            // earlier GetRestraintEventsByIdWithHttpInfo guards against overwriting a newer
            // change.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the replace, passed on in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A factory that rejects, for example, a 412 Precondition Failed from a mismatched
                // If-Match turns it into an exception here.
                Exception exception = ExceptionFactory("PutRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned. A PUT response body is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutRestraintEventAsync (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
             // Async replace. Awaiting it surfaces both the validation ApiException and any
             // factory exception.
             await PutRestraintEventAsyncWithHttpInfo(id, restraintEvent, ifMatch);
        }

        /// <summary>
        /// PutRestraintEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");

            // verify the required parameter 'restraintEvent' is set
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

            // Same item route as the synchronous replace.
            var path_ = "/ralvobex/restraintEvents/{id}";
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

            // Path value for {id} in the async replace.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Body and path are built from separate arguments, so the event is sent to whatever id
            // is given.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody_ = restraintEvent; // byte array
            // Optional If-Match for the async replace. Empty strings are sent; null is not.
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
                // Factory check for the async replace. A returned exception makes the Task fail.
                Exception exception = ExceptionFactory("PutRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // Status and headers only, matching the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
