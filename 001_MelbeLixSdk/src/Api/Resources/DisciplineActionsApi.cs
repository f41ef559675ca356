/*
 * Wraps the HTTP endpoints for discipline-action records: listing, fetching one by id, partitions,
 * tracked deletes and key changes, and create, replace and delete. Each operation comes in four
 * methods: a plain call and a WithHttpInfo call, each in a synchronous and an async form, and the
 * plain ones forward to their WithHttpInfo twin and keep only its Data. Every WithHttpInfo method
 * builds its own path, query, header, form and file collections, fills them from its non-null
 * arguments, adds Accept and bearer Authorization headers, and hands everything to
 * Configuration.ApiClient. The response then passes through ExceptionFactory, which may turn it
 * into a thrown exception, before its status, headers and deserialized body are packed into an
 * ApiResponse. Configuration is the only state shared between calls.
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
    public partial class DisciplineActionsApi : IDisciplineActionsApi
    {
        /// <summary>
        /// Starts as a non-null delegate that returns null for every response, so on its own it
        /// never causes a throw. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory. If null is later assigned through the property,
        /// every method skips the error step, because each one tests ExceptionFactory for null
        /// before invoking it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineActionsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public DisciplineActionsApi(String basePath)
        {
            // Builds a new Configuration that holds only the given base path, so this instance
            // does not read or change Configuration.Default. Its token and default headers are
            // whatever a freshly built Configuration provides.
            this.Configuration = new Configuration { BasePath = basePath };

            // Runs after Configuration has been assigned and replaces the field's null-returning
            // default with the default factory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineActionsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public DisciplineActionsApi(Configuration configuration = null)
        {
            // A null or omitted argument falls back to Configuration.Default. Every API object
            // built that way reads its base URL, access token and default headers from that one
            // object each time a call is made.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The default factory is installed here too, whichever configuration was chosen above,
            // so both constructors leave the instance in the same error-handling state.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the address from the RestClient inside ApiClient, not from a BasePath string,
            // so the result is the base URL that requests are actually sent to.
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
            // Each API method reads this getter twice, once for the null test and once to invoke
            // it, so the multicast check below runs before every use and not only when a value is
            // set.
            get
            {
                // A plain delegate has exactly one entry in its invocation list. More than one
                // means several factories were combined, for example with +=. Invoking such a
                // delegate returns only the last target's result, so exceptions built by the
                // earlier targets would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The getter is first read only after CallApi has returned, so this exception
                    // is raised after the HTTP request has already been sent and answered, not
                    // before.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May return null if null was assigned, which the callers treat as "no error
                // translation".
                return _exceptionFactory;
            }
            // The setter does no check: a multicast or null value is accepted here. A multicast
            // value is rejected only when an API method later reads the property.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteDisciplineActionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteDisciplineActionById (string id, string ifMatch = null)
        {
             // The WithHttpInfo call returns an ApiResponse<Object> whose Data is null, and this
             // void wrapper drops its status code and headers as well. Failures still reach the
             // caller as exceptions, either the ApiException for a null id or whatever
             // ExceptionFactory builds from the response.
             DeleteDisciplineActionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteDisciplineActionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->DeleteDisciplineActionById");

            // The {id} segment is a placeholder. It is matched by the "id" entry that is added to
            // pathParams_ below, and ApiClient receives both this template and that dictionary.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader into a new dictionary for this call only. The Accept, If-Match
            // and Authorization entries added below therefore never leak into the shared
            // configuration or into later calls.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // For a DELETE the form and file collections stay empty and postBody_ stays null. They
            // are passed only because CallApi takes every collection in a fixed order.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Only "application/json" is offered. The selected value is passed to CallApi as the
            // content type even though this request carries no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // SelectHeaderAccept can yield null, and in that case no Accept header is sent at all.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Dictionary.Add throws ArgumentException if the copied defaults already hold the key
            // "Accept". The Authorization step below uses the indexer instead, which overwrites an
            // existing entry rather than throwing.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A null id was already rejected above, so this branch always adds the entry.
            // ParameterToString produces the text that replaces {id} in the path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller gives a value. Under standard HTTP rules a
            // server that honours it answers 412 when the resource's current tag differs. That
            // reply goes through ExceptionFactory like any other status.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casting the HttpStatusCode enum gives its numeric value, for example NoContent
            // becomes 204. That number is what the returned ApiResponse reports.
            int statusCode = (int) response.StatusCode;

            // The check happens only after the request completes. A null factory means every
            // status, including 4xx and 5xx, is returned normally as an ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory label the exception it builds. The
                // synchronous and async variants pass the same name.
                Exception exception = ExceptionFactory("DeleteDisciplineActionById", response);
                // A non-null result is thrown before the headers are read, so the caller gets
                // either an exception or a complete ApiResponse, never both.
                if (exception != null) throw exception;
            }

            // Data is null here, so only the status code and headers come back. ToDictionary
            // throws ArgumentException if two response headers share the same Name, and each value
            // is stored as its ToString text.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteDisciplineActionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync (string id, string ifMatch = null)
        {
             // The returned task finishes only after the WithHttpInfo task does, so its exceptions
             // surface when this task is awaited.
             await DeleteDisciplineActionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteDisciplineActionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->DeleteDisciplineActionById");

            // Because this method is async, the ApiException for a null id is not thrown at the
            // call site. It faults the returned task and is rethrown when that task is awaited.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call, including concurrent async calls on the same instance, builds its own
            // collections. Only the Configuration object, with its default headers, token and
            // ApiClient, is shared between them.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content-type and Accept choices are made the same way as in the synchronous
            // method, before any await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id entry fills the {id} placeholder. No escaping is done in this method: the raw
            // ParameterToString text is what ApiClient receives.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when supplied. An empty but non-null string still produces an If-Match
            // header with an empty value.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Runs after the awaited CallApiAsync completes. From here on the steps match the
            // synchronous DELETE exactly.
            int statusCode = (int) response.StatusCode;

            // The getter's multicast check runs here, after the response has arrived. A combined
            // delegate makes the awaited task fault with InvalidOperationException.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineActionById", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous method, Data stays null and only the status and headers are
            // returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards every argument unchanged in the same order. Both methods have identical
             // parameter lists, so a new parameter must be added to each.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> localVarResponse = DeletesDisciplineActionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the deserialized list. Callers who need the status code or response
             // headers must call the WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The path has no placeholders, so pathParams_ stays empty for this operation.
            var path_ = "/ralvobex/disciplineActions/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader. Adding Use-Snapshot or Accept here cannot alter the
            // defaults used by other calls.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen from a one-element list, so the outcome depends only on how
            // SelectHeaderContentType treats "application/json".
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each query argument is added only when it is non-null, so an omitted argument leaves
            // no key in the URL instead of an empty value. For example, offset 100 and limit 50
            // with everything else left null yields exactly two query pairs, offset then limit.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed through independently and
            // unchecked. A minimum above the maximum is sent to the server as given.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when non-null. false is still sent as a value, because the
            // test is for null and not for true.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels in a Use-Snapshot header, not in the query string. Add throws
            // ArgumentException if DefaultHeader already holds that exact key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // This status code is stored in the returned ApiResponse. A status that the factory
            // lets through, error or not, reaches the caller this way.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passing "DeletesDisciplineActions" lets the factory name this operation in any
                // exception it creates from a failed response.
                Exception exception = ExceptionFactory("DeletesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize converts the body to the requested list type. The cast throws
            // InvalidCastException if it returns another type, while a null result passes the cast
            // and becomes Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionDelete>)));
        }

        /// <summary>
        /// DeletesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the detailed call and keeps only Data. Exceptions from ExceptionFactory
             // surface when this task is awaited.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> localVarResponse = await DeletesDisciplineActionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The same endpoint and query rules as the synchronous version. Only the transport
            // call below is awaited.
            var path_ = "/ralvobex/disciplineActions/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers. Concurrent awaits on one instance do not see
            // each other's additions.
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

            // The five query arguments are appended in a fixed order: offset, limit,
            // minChangeVersion, maxChangeVersion, totalCount. Changing these blocks changes the
            // order of keys in the URL.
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
            // Header, not query: a snapshot request is signalled only through Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await. The remaining steps run once the response has fully arrived.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous variant, so a factory cannot tell the two
                // apart by name.
                Exception exception = ExceptionFactory("DeletesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous method, so an empty list, a null
            // Data and a cast failure behave identically.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionDelete>)));
        }

        /// <summary>
        /// GetDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexDisciplineAction> GetDisciplineActions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
             // Forwards all nineteen arguments positionally. Their order must match the
             // WithHttpInfo signature exactly, since several share the same type and a swap would
             // still compile.
             ApiResponse<List<RalvoBexDisciplineAction>> localVarResponse = GetDisciplineActionsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, disciplineActionIdentifier, disciplineDate, studentUniqueId, responsibilitySchoolId, assignmentSchoolId, disciplineActionLengthDifferenceReasonDescriptor, actualDisciplineActionLength, disciplineActionLength, id, iepPlacementMeetingIndicator, relatedToZeroTolerancePolicy, useSnapshot);
             // Data is the deserialized list of records. The status code and headers are discarded
             // here.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
            // The same path serves both listing (GET) and creating (POST). Only the method passed
            // to CallApi tells them apart.
            var path_ = "/ralvobex/disciplineActions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh header copy, into which up to three entries are added below: Accept,
            // Use-Snapshot and Authorization.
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

            // Both offset/limit and pageToken/pageSize are accepted, and this method does not
            // choose between them. Whichever are non-null are sent, all four together if the
            // caller sets them all.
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
            // For example, totalCount true plus a studentUniqueId adds a totalCount pair followed
            // by a studentUniqueId pair, since this block comes first. The sixteen other query
            // arguments contribute nothing when null.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (disciplineActionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionIdentifier", disciplineActionIdentifier)); // query parameter
            // disciplineDate is a DateTime?. Its text form in the URL is produced by
            // ParameterToKeyValuePairs, not by this method.
            if (disciplineDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineDate", disciplineDate)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (responsibilitySchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (assignmentSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentSchoolId", assignmentSchoolId)); // query parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLengthDifferenceReasonDescriptor", disciplineActionLengthDifferenceReasonDescriptor)); // query parameter
            // Both length filters are doubles. Their formatting, including the decimal separator,
            // is left to ParameterToKeyValuePairs.
            if (actualDisciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "actualDisciplineActionLength", actualDisciplineActionLength)); // query parameter
            if (disciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLength", disciplineActionLength)); // query parameter
            // Here id is an ordinary query filter, unlike GetDisciplineActionsById, where it fills
            // a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Boolean filters are sent whenever they are non-null, so false is a real filter value
            // and not the same as leaving the argument out.
            if (iepPlacementMeetingIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepPlacementMeetingIndicator", iepPlacementMeetingIndicator)); // query parameter
            if (relatedToZeroTolerancePolicy != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relatedToZeroTolerancePolicy", relatedToZeroTolerancePolicy)); // query parameter
            // Of the nineteen arguments, this is the only one that becomes a header. The other
            // eighteen go to the query string.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status of the list request. It is kept even when the body turns out to
            // be an empty list.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the whole response, so it can inspect the status and body
                // before deciding to throw.
                Exception exception = ExceptionFactory("GetDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only after the factory has passed the response, so an error
            // body is never cast to List<RalvoBexDisciplineAction> unless the factory let it
            // through.
            return new ApiResponse<List<RalvoBexDisciplineAction>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineAction>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineAction>)));
        }

        /// <summary>
        /// GetDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
             // Passes the arguments through in declaration order. This list must stay aligned with
             // the async WithHttpInfo signature.
             ApiResponse<List<RalvoBexDisciplineAction>> localVarResponse = await GetDisciplineActionsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, disciplineActionIdentifier, disciplineDate, studentUniqueId, responsibilitySchoolId, assignmentSchoolId, disciplineActionLengthDifferenceReasonDescriptor, actualDisciplineActionLength, disciplineActionLength, id, iepPlacementMeetingIndicator, relatedToZeroTolerancePolicy, useSnapshot);
             // Returns the list alone. Use the WithHttpInfo form to read paging-related response
             // headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
            // Same endpoint as the synchronous list call, and the same query-building rules
            // follow.
            var path_ = "/ralvobex/disciplineActions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The per-call header dictionary. Nothing added to it is written back to
            // Configuration.DefaultHeader.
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

            // Query pairs are appended in the order of these blocks. Duplicate keys cannot arise
            // because each name appears once.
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
            // totalCount is added only when non-null. Reading a total from the response is left to
            // the caller, through the headers returned by WithHttpInfo.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (disciplineActionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionIdentifier", disciplineActionIdentifier)); // query parameter
            // The date filter is formatted by ParameterToKeyValuePairs. This method passes the
            // nullable DateTime through as it is.
            if (disciplineDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineDate", disciplineDate)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (responsibilitySchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (assignmentSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentSchoolId", assignmentSchoolId)); // query parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLengthDifferenceReasonDescriptor", disciplineActionLengthDifferenceReasonDescriptor)); // query parameter
            if (actualDisciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "actualDisciplineActionLength", actualDisciplineActionLength)); // query parameter
            if (disciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLength", disciplineActionLength)); // query parameter
            // A query filter here, so a null id simply drops the filter instead of raising the
            // ApiException used by the by-id calls.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (iepPlacementMeetingIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepPlacementMeetingIndicator", iepPlacementMeetingIndicator)); // query parameter
            if (relatedToZeroTolerancePolicy != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relatedToZeroTolerancePolicy", relatedToZeroTolerancePolicy)); // query parameter
            // Use-Snapshot is the only header taken from the arguments. Add throws if the copied
            // defaults already contain it.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken from the awaited response. A factory that returns null for every status leaves
            // error codes visible here to the caller.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous list call. The factory decides from the response
                // alone whether to throw.
                Exception exception = ExceptionFactory("GetDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization path as the synchronous method. A null Data is possible if
            // Deserialize returns null.
            return new ApiResponse<List<RalvoBexDisciplineAction>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineAction>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineAction>)));
        }

        /// <summary>
        /// GetDisciplineActionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexDisciplineAction GetDisciplineActionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Forwards id and both optional values unchanged. A null id fails in the detailed
             // method before any request is made.
             ApiResponse<RalvoBexDisciplineAction> localVarResponse = GetDisciplineActionsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Returns the single record. For a reply with no body, Data is whatever Deserialize
             // yields for it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->GetDisciplineActionsById");

            // The same {id} template as delete and replace, but sent with GET.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults. If-None-Match and Use-Snapshot are added to it only
            // when supplied.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Offered "application/json" only. The result is passed to CallApi though a GET here
            // has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always taken, since a null id was rejected earlier. The text from ParameterToString
            // fills {id}.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under standard HTTP rules, a matching tag in If-None-Match lets a server answer 304
            // with no body. Such a reply passes through ExceptionFactory and Deserialize like any
            // other.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added with Add, so a key of the same spelling already in
            // DefaultHeader makes this line throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For a 304 or 200 the status is available here. The ApiResponse returned below
            // reports it unchanged.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed matches the operation, letting the factory report which lookup
                // failed, such as a 404 for an unknown id.
                Exception exception = ExceptionFactory("GetDisciplineActionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one RalvoBexDisciplineAction, not a list. The cast fails with
            // InvalidCastException if Deserialize returns any other type.
            return new ApiResponse<RalvoBexDisciplineAction>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineAction) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineAction)));
        }

        /// <summary>
        /// GetDisciplineActionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the detailed call. The ApiException for a null id surfaces only when this
             // task is awaited.
             ApiResponse<RalvoBexDisciplineAction> localVarResponse = await GetDisciplineActionsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Only the record is returned. Response headers such as an entity tag are available
             // only through the WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->GetDisciplineActionsById");

            // Same path and parameter rules as the synchronous lookup; only CallApiAsync differs.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Concurrent lookups on one instance each get their own header dictionary built from
            // the shared defaults.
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

            // Fills {id} from the already-checked argument.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when non-null. The caller supplies the tag value, which is taken from an
            // earlier response's headers through WithHttpInfo.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Header-only parameter, the same as in the synchronous variant.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response, reported in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous lookup.
                Exception exception = ExceptionFactory("GetDisciplineActionsById", response);
                if (exception != null) throw exception;
            }

            // A single record is deserialized and cast, as in the synchronous method.
            return new ApiResponse<RalvoBexDisciplineAction>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineAction) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineAction)));
        }

        /// <summary>
        /// GetDisciplineActionsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetDisciplineActionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
             // Forwards fifteen arguments in order. The list starts with number instead of the
             // paging arguments used by the list call.
             ApiResponse<InlineResponse200> localVarResponse = GetDisciplineActionsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, disciplineActionIdentifier, disciplineDate, studentUniqueId, responsibilitySchoolId, assignmentSchoolId, disciplineActionLengthDifferenceReasonDescriptor, actualDisciplineActionLength, disciplineActionLength, id, iepPlacementMeetingIndicator, relatedToZeroTolerancePolicy, useSnapshot);
             // Returns the deserialized InlineResponse200 and discards the status and headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActionsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetDisciplineActionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholders, reached with GET.
            var path_ = "/ralvobex/disciplineActions/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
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

            // The number argument goes to the query string as "number" when non-null. The filters
            // that follow match those of the list call, minus the paging and totalCount arguments.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (disciplineActionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionIdentifier", disciplineActionIdentifier)); // query parameter
            // The same date filter as the list call, formatted by ParameterToKeyValuePairs.
            if (disciplineDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineDate", disciplineDate)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (responsibilitySchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (assignmentSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentSchoolId", assignmentSchoolId)); // query parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLengthDifferenceReasonDescriptor", disciplineActionLengthDifferenceReasonDescriptor)); // query parameter
            if (actualDisciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "actualDisciplineActionLength", actualDisciplineActionLength)); // query parameter
            if (disciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLength", disciplineActionLength)); // query parameter
            // id is a query filter here, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (iepPlacementMeetingIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepPlacementMeetingIndicator", iepPlacementMeetingIndicator)); // query parameter
            if (relatedToZeroTolerancePolicy != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relatedToZeroTolerancePolicy", relatedToZeroTolerancePolicy)); // query parameter
            // Use-Snapshot is the only header argument of the fifteen.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the partitions request.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory for any error it builds.
                Exception exception = ExceptionFactory("GetDisciplineActionsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as InlineResponse200. A different runtime type from
            // Deserialize makes the cast throw InvalidCastException.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetDisciplineActionsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetDisciplineActionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
             // Awaits the detailed call and keeps only Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetDisciplineActionsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, disciplineActionIdentifier, disciplineDate, studentUniqueId, responsibilitySchoolId, assignmentSchoolId, disciplineActionLengthDifferenceReasonDescriptor, actualDisciplineActionLength, disciplineActionLength, id, iepPlacementMeetingIndicator, relatedToZeroTolerancePolicy, useSnapshot);
             // Status and headers are dropped; use the WithHttpInfo form to see them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineActionsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineActionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null)
        {
            // Same endpoint and argument mapping as the synchronous partitions call.
            var path_ = "/ralvobex/disciplineActions/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, safe from other concurrent calls on this instance.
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

            // Fourteen query arguments are checked in the order below, and each adds pairs only
            // when non-null.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (disciplineActionIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionIdentifier", disciplineActionIdentifier)); // query parameter
            if (disciplineDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineDate", disciplineDate)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (responsibilitySchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (assignmentSchoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assignmentSchoolId", assignmentSchoolId)); // query parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLengthDifferenceReasonDescriptor", disciplineActionLengthDifferenceReasonDescriptor)); // query parameter
            if (actualDisciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "actualDisciplineActionLength", actualDisciplineActionLength)); // query parameter
            if (disciplineActionLength != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disciplineActionLength", disciplineActionLength)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (iepPlacementMeetingIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepPlacementMeetingIndicator", iepPlacementMeetingIndicator)); // query parameter
            if (relatedToZeroTolerancePolicy != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relatedToZeroTolerancePolicy", relatedToZeroTolerancePolicy)); // query parameter
            // The header argument, added with Add like the others.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after the awaited response arrives.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous partitions call.
                Exception exception = ExceptionFactory("GetDisciplineActionsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six arguments; the signature matches the deletes operation exactly.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> localVarResponse = KeyChangesDisciplineActionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the list of key changes.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholders. It takes the same six arguments as the deletes
            // endpoint but returns a different record type.
            var path_ = "/ralvobex/disciplineActions/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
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

            // offset and limit are the only paging controls here; there is no pageToken or
            // pageSize on this operation.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version window is sent as given, each bound only when non-null. One bound
            // may be sent without the other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header argument, added with Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status of the key-changes request.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory.
                Exception exception = ExceptionFactory("KeyChangesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as List<TrackedChangesRalvoBexDisciplineActionKeyChange>. A null result
            // passes the cast and becomes Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionKeyChange>)));
        }

        /// <summary>
        /// KeyChangesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the detailed call and keeps only Data.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> localVarResponse = await KeyChangesDisciplineActionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // The status and headers are discarded here.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesDisciplineActions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint and argument mapping as the synchronous key-changes call.
            var path_ = "/ralvobex/disciplineActions/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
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

            // Query pairs are appended in the same order as in the synchronous variant.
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
            // Use-Snapshot header when supplied.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("KeyChangesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous version.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionKeyChange>)));
        }

        /// <summary>
        /// PostDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostDisciplineAction (RalvoBexDisciplineAction disciplineAction)
        {
             // Sends the record and returns nothing. Errors appear only as exceptions from the
             // null check or from ExceptionFactory.
             PostDisciplineActionWithHttpInfo(disciplineAction);
        }

        /// <summary>
        /// PostDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostDisciplineActionWithHttpInfo (RalvoBexDisciplineAction disciplineAction)
        {
            // verify the required parameter 'disciplineAction' is set
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PostDisciplineAction");

            // The list endpoint's path, sent with POST to create a record; there is no id in the
            // path.
            var path_ = "/ralvobex/disciplineActions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy. No If-Match is involved in creation.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model; formParams_ and fileParams_ stay empty.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The chosen content type describes the serialized JSON body passed to CallApi.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model goes through ApiClient.Serialize, and the result becomes the request body.
            // The earlier null check means this method never sends an empty body.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody_ = disciplineAction; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the creation request.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory, so a rejected creation is reported
                // under it.
                Exception exception = ExceptionFactory("PostDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Data is null even when the server returns a body. Only the status code and headers,
            // which may include a location for the new record, come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostDisciplineActionAsync (RalvoBexDisciplineAction disciplineAction)
        {
             // Awaits the detailed call. A null model faults the task rather than throwing at the
             // call site.
             await PostDisciplineActionAsyncWithHttpInfo(disciplineAction);
        }

        /// <summary>
        /// PostDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo (RalvoBexDisciplineAction disciplineAction)
        {
            // verify the required parameter 'disciplineAction' is set
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PostDisciplineAction");

            // Same endpoint and body handling as the synchronous creation call.
            var path_ = "/ralvobex/disciplineActions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Selected before any await, as in the synchronous version.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Serialization happens before the request starts, so a serializer error faults the
            // task without any network call.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody_ = disciplineAction; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status read after the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous creation call.
                Exception exception = ExceptionFactory("PostDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Returns only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutDisciplineAction (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
             // Forwards id, model and optional If-Match. Both id and disciplineAction must be
             // non-null, or the detailed method throws ApiException with code 400 before any
             // request is made.
             PutDisciplineActionWithHttpInfo(id, disciplineAction, ifMatch);
        }

        /// <summary>
        /// PutDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutDisciplineActionWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->PutDisciplineAction");

            // verify the required parameter 'disciplineAction' is set
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PutDisciplineAction");

            // The same {id} template as lookup and delete, sent with PUT to replace the stored
            // record.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults. If-Match is added to it only when supplied.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // JSON content type for the serialized replacement body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}. The id in the path is sent separately from any id inside the model, and
            // this method does not compare the two.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the replacement record into the request body.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody_ = disciplineAction; // byte array
            // With If-Match, a server following standard HTTP rules applies the replacement only
            // if the record's tag still matches, answering 412 otherwise. That reply goes to
            // ExceptionFactory.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the replace request.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory.
                Exception exception = ExceptionFactory("PutDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Data is null; only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutDisciplineActionAsync (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
             // Awaits the detailed call. Missing arguments fault the returned task.
             await PutDisciplineActionAsyncWithHttpInfo(id, disciplineAction, ifMatch);
        }

        /// <summary>
        /// PutDisciplineAction 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->PutDisciplineAction");

            // verify the required parameter 'disciplineAction' is set
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PutDisciplineAction");

            // Same path, body and header rules as the synchronous replace.
            var path_ = "/ralvobex/disciplineActions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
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

            // Fills {id} from the checked argument.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The body is serialized before the await, so serializer errors occur before the
            // request is sent.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody_ = disciplineAction; // byte array
            // Optional If-Match header, added with Add.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous replace.
                Exception exception = ExceptionFactory("PutDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data stays null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
