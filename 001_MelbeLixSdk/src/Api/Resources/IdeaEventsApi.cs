/*
 * Wraps the /ne/ideaEvents REST resource in typed calls: delete, get and put by id, a filtered
 * list, partitions, the deletes and keyChanges feeds, and post. Each operation comes as a
 * synchronous and an async WithHttpInfo pair, plus thin wrappers that return only Data or nothing.
 * Every call builds fresh request collections, starts its headers from
 * Configuration.DefaultHeader, adds its own headers and a Bearer token, then hands everything to
 * Configuration.ApiClient. The response then goes to ExceptionFactory, which may throw; otherwise
 * it is wrapped with its status code, its headers and, for reads, the deserialized body.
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
    public partial class IdeaEventsApi : IIdeaEventsApi
    {
        /// <summary>
        /// Starts as a lambda that returns null for any response, which means no exception is
        /// raised. Both constructors shown replace it with Configuration.DefaultExceptionFactory.
        /// The property can also set it to null, and after that every call skips the error check
        /// and returns normally whatever the status code.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdeaEventsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public IdeaEventsApi(String basePath)
        {
            // Builds a new Configuration that holds only the given base path. Any access token or
            // default headers must be set on Configuration afterwards for later calls to use them.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning initializer, so whether a response becomes an exception
            // is decided by Configuration.DefaultExceptionFactory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdeaEventsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public IdeaEventsApi(Configuration configuration = null)
        {
            // With no argument, the instance uses the object returned by Configuration.Default.
            // The reference is kept, and every call reads Configuration afresh, so later edits to
            // its token or headers reach this instance's next requests.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Set after Configuration is chosen, the same way as in the base-path constructor.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient rather than from
            // Configuration.BasePath, so it reports the address the client actually sends to.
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
            // The getter runs twice per API call, once for the null check and once to invoke it,
            // and it repeats the multicast check each time.
            get
            {
                // A delegate combined with += has an invocation list longer than one. Invoking it
                // would return only the last target's result, so such a delegate is refused.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The getter is first read after the HTTP request has completed. With a
                    // multicast factory set, every call therefore sends its request and then
                    // throws here.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Nothing is checked on set; a multicast delegate is only caught the next time the
            // getter runs.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteIdeaEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteIdeaEventById (string id, string ifMatch = null)
        {
             // Discards the status code and headers from the WithHttpInfo result. Failures still
             // reach the caller as exceptions thrown by ExceptionFactory.
             DeleteIdeaEventByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteIdeaEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteIdeaEventByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->DeleteIdeaEventById");

            // A null id has already thrown ApiException with code 400 above, so no request is
            // built or sent for it.
            var path_ = "/ne/ideaEvents/{id}";
            // Every call creates its own collections, so calls on one instance share no request
            // state except Configuration.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader into a new dictionary so per-call headers such as Accept or
            // If-Match never leak into the shared defaults. Those headers are added with Add,
            // which throws ArgumentException if DefaultHeader already holds the same key.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, so postBody_ stays null through the call.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The selected Content-Type goes to CallApi as its own argument rather than into
            // headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only when the selection returns a value. With null, the request has
            // only whatever Accept DefaultHeader holds, if any.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Keyed "id" to match the {id} placeholder in path_. ParameterToString turns the value
            // into the text that is sent.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when a value is given. With a null ifMatch the header is left
            // out altogether, not sent empty.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // By this point Authorization was set through the indexer, which overwrites any
            // DefaultHeader entry, and only for a non-empty AccessToken; a token abc gives "Bearer
            // abc". The cast turns the HttpStatusCode enum into its number, so NotFound becomes
            // 404.
            int statusCode = (int) response.StatusCode;

            // The request has already completed. Only the factory looks at the status, so with a
            // null factory an error response returns like a success.
            if (ExceptionFactory != null)
            {
                // The operation name lets one factory word its messages per call. A null result
                // means the response is accepted.
                Exception exception = ExceptionFactory("DeleteIdeaEventById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if two response headers share a name, and each
            // value is flattened with ToString. Data is null because a delete result has no body
            // to deserialize.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteIdeaEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteIdeaEventByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo variant and drops its result, so only exceptions reach the
             // caller.
             await DeleteIdeaEventByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteIdeaEventById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteIdeaEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->DeleteIdeaEventById");

            // Built step for step like the synchronous delete; only the transport call differs,
            // since it awaits CallApiAsync.
            var path_ = "/ne/ideaEvents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each async call gets its own copy of DefaultHeader, so overlapping awaits never
            // share a header dictionary.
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
            // Accept selection follows the same null rule as in the synchronous delete.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path value and optional If-Match are added exactly as in the synchronous delete.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read only after the awaited call completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same "DeleteIdeaEventById" name as the synchronous method, so a
                // factory cannot tell which variant made the request.
                Exception exception = ExceptionFactory("DeleteIdeaEventById", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous version, Data is null and the headers are copied into a new
            // dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesNeIdeaEventDelete> DeletesIdeaEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list; the status code and headers are dropped.
             ApiResponse<List<TrackedChangesNeIdeaEventDelete>> localVarResponse = DeletesIdeaEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder, so pathParams_ stays empty and no argument is
            // required.
            var path_ = "/ne/ideaEvents/deletes";
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, because one parameter may add several
            // entries. Entries keep the order of the checks below.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET sends no body.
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

            // Each filter is appended only when non-null. For example, offset 0 and limit 25 with
            // everything else null give exactly two query entries, offset and limit. Zero still
            // counts as a value and is sent, while a null filter leaves no key at all.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently, and the client applies no
            // check between them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent as a query entry when it is set, whether it is true or false.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as the Use-Snapshot header, not in the query string, and only
            // when set. Add throws if DefaultHeader already holds that key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the ApiResponse built below.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is the public method's name, not the request path.
                Exception exception = ExceptionFactory("DeletesIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // The cast is checked at run time. A null from Deserialize passes through as null
            // Data, while an object of any other type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesNeIdeaEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeIdeaEventDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeIdeaEventDelete>)));
        }

        /// <summary>
        /// DeletesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesNeIdeaEventDelete>> DeletesIdeaEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async WithHttpInfo call and returns Data only.
             ApiResponse<List<TrackedChangesNeIdeaEventDelete>> localVarResponse = await DeletesIdeaEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeIdeaEventDelete>>> DeletesIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Uses the same path and query building as the synchronous deletes feed; only the
            // final call is awaited.
            var path_ = "/ne/ideaEvents/deletes";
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

            // Same rule as the synchronous version: null filters are left out entirely and zero is
            // still sent.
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
            // Use-Snapshot is again a header, added with Add only when set.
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
                // Uses the same operation name as the synchronous version.
                Exception exception = ExceptionFactory("DeletesIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // Same run-time cast as the synchronous version, so a wrongly typed result throws
            // InvalidCastException after the await.
            return new ApiResponse<List<TrackedChangesNeIdeaEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeIdeaEventDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeIdeaEventDelete>)));
        }

        /// <summary>
        /// GetIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<NeIdeaEvent> GetIdeaEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
             // Forwards all eighteen arguments by position. Many of them share the type string, so
             // a reordering that is not copied here would still compile and send values under the
             // wrong keys.
             ApiResponse<List<NeIdeaEvent>> localVarResponse = GetIdeaEventsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, ideaEventDescriptor, ideaEventID, educationOrganizationId, studentUniqueId, eventComplianceDescriptor, eventReasonDescriptor, beginDate, endDate, eventNarrative, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<NeIdeaEvent>> GetIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
            // The collection path. Here id is an ordinary filter, not a path segment.
            var path_ = "/ne/ideaEvents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader, as in every call.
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

            // offset and limit, and pageToken and pageSize, are each sent whenever they are set.
            // The client never chooses between the two paging styles.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string still counts as set and is sent with its
            // key.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes as a query entry whenever it is non-null.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Descriptor filters are passed as plain strings, unchanged apart from
            // ParameterToKeyValuePairs.
            if (ideaEventDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventDescriptor", ideaEventDescriptor)); // query parameter
            if (ideaEventID != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventID", ideaEventID)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (eventComplianceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventComplianceDescriptor", eventComplianceDescriptor)); // query parameter
            if (eventReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventReasonDescriptor", eventReasonDescriptor)); // query parameter
            // beginDate and endDate are DateTime values, and their text form is decided by
            // ParameterToKeyValuePairs.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (eventNarrative != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventNarrative", eventNarrative)); // query parameter
            // Here id goes into the query string, unlike the by-id call, which puts it in the
            // path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot flag is a header here as well, never a query entry.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // With a null factory the error check is skipped and the body is deserialized whatever
            // the status.
            if (ExceptionFactory != null)
            {
                // The name is "GetIdeaEvents" for both this method and its async twin.
                Exception exception = ExceptionFactory("GetIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as List<NeIdeaEvent> and cast at run time.
            return new ApiResponse<List<NeIdeaEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeIdeaEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeIdeaEvent>)));
        }

        /// <summary>
        /// GetIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<NeIdeaEvent>> GetIdeaEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
             // Forwards the same eighteen arguments in the same positional order as the
             // synchronous wrapper.
             ApiResponse<List<NeIdeaEvent>> localVarResponse = await GetIdeaEventsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, ideaEventDescriptor, ideaEventID, educationOrganizationId, studentUniqueId, eventComplianceDescriptor, eventReasonDescriptor, beginDate, endDate, eventNarrative, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<NeIdeaEvent>>> GetIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous list call; only the transport is awaited.
            var path_ = "/ne/ideaEvents";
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

            // Paging arguments follow the same non-null rule as the synchronous list call.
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
            if (ideaEventDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventDescriptor", ideaEventDescriptor)); // query parameter
            if (ideaEventID != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventID", ideaEventID)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (eventComplianceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventComplianceDescriptor", eventComplianceDescriptor)); // query parameter
            if (eventReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventReasonDescriptor", eventReasonDescriptor)); // query parameter
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (eventNarrative != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventNarrative", eventNarrative)); // query parameter
            // The id filter is again a query entry.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is added only when useSnapshot has a value.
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
                // Shares its operation name with the synchronous list call.
                Exception exception = ExceptionFactory("GetIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // Same cast as the synchronous list, applied after the await.
            return new ApiResponse<List<NeIdeaEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeIdeaEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<NeIdeaEvent>)));
        }

        /// <summary>
        /// GetIdeaEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public NeIdeaEvent GetIdeaEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns the single deserialized event and drops the status and headers.
             ApiResponse<NeIdeaEvent> localVarResponse = GetIdeaEventsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<NeIdeaEvent> GetIdeaEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->GetIdeaEventsById");

            // Unlike the list call, id is required: a null has already thrown ApiException with
            // code 400 naming GetIdeaEventsById.
            var path_ = "/ne/ideaEvents/{id}";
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

            // Fills the {id} placeholder, so this request addresses one resource rather than
            // filtering a collection.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when given. The response it produces still goes through
            // ExceptionFactory and Deserialize like any other.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is added after If-None-Match; both use Add, so either key in
            // DefaultHeader would throw.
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
                // With a null factory, any status code returns normally.
                Exception exception = ExceptionFactory("GetIdeaEventsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes one NeIdeaEvent, not a list, and casts it at run time.
            return new ApiResponse<NeIdeaEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeIdeaEvent) this.Configuration.ApiClient.Deserialize(response, typeof(NeIdeaEvent)));
        }

        /// <summary>
        /// GetIdeaEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<NeIdeaEvent> GetIdeaEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the async WithHttpInfo call and returns only Data.
             ApiResponse<NeIdeaEvent> localVarResponse = await GetIdeaEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEventsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<NeIdeaEvent>> GetIdeaEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->GetIdeaEventsById");

            // Same required id and path template as the synchronous by-id call.
            var path_ = "/ne/ideaEvents/{id}";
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

            // Path value and optional headers are added exactly as in the synchronous version.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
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
                // Shares the "GetIdeaEventsById" name with the synchronous call.
                Exception exception = ExceptionFactory("GetIdeaEventsById", response);
                if (exception != null) throw exception;
            }

            // Same single-object cast as the synchronous version.
            return new ApiResponse<NeIdeaEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeIdeaEvent) this.Configuration.ApiClient.Deserialize(response, typeof(NeIdeaEvent)));
        }

        /// <summary>
        /// GetIdeaEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetIdeaEventsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
             // Forwards fourteen arguments by position and returns only Data.
             ApiResponse<InlineResponse200> localVarResponse = GetIdeaEventsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, ideaEventDescriptor, ideaEventID, educationOrganizationId, studentUniqueId, eventComplianceDescriptor, eventReasonDescriptor, beginDate, endDate, eventNarrative, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetIdeaEventsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
            // A fixed sub-path under the collection, with no placeholder to fill.
            var path_ = "/ne/ideaEvents/partitions";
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

            // number is the only argument not shared with the list call. It is sent as a query key
            // when set. This endpoint takes no offset, limit, pageToken or pageSize.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are sent independently, as in the other reads.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (ideaEventDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventDescriptor", ideaEventDescriptor)); // query parameter
            if (ideaEventID != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventID", ideaEventID)); // query parameter
            // The filter checks from here on copy the list call's filters one for one and follow
            // the same non-null rule.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (eventComplianceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventComplianceDescriptor", eventComplianceDescriptor)); // query parameter
            if (eventReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventReasonDescriptor", eventReasonDescriptor)); // query parameter
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (eventNarrative != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventNarrative", eventNarrative)); // query parameter
            // id is a query filter, as in the list call.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // useSnapshot is again sent as a header rather than a query entry.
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
                // Passes the name "GetIdeaEventsPartitions" to the factory.
                Exception exception = ExceptionFactory("GetIdeaEventsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single InlineResponse200 object, not a list.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetIdeaEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetIdeaEventsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
             // Awaits the async WithHttpInfo call with the same fourteen positional arguments.
             ApiResponse<InlineResponse200> localVarResponse = await GetIdeaEventsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, ideaEventDescriptor, ideaEventID, educationOrganizationId, studentUniqueId, eventComplianceDescriptor, eventReasonDescriptor, beginDate, endDate, eventNarrative, id, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetIdeaEventsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetIdeaEventsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string ideaEventDescriptor = null, string ideaEventID = null, long? educationOrganizationId = null, string studentUniqueId = null, string eventComplianceDescriptor = null, string eventReasonDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string eventNarrative = null, string id = null, bool? useSnapshot = null)
        {
            // Same sub-path and query rules as the synchronous partitions call.
            var path_ = "/ne/ideaEvents/partitions";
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

            // number is sent only when it is non-null.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (ideaEventDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventDescriptor", ideaEventDescriptor)); // query parameter
            if (ideaEventID != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEventID", ideaEventID)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (eventComplianceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventComplianceDescriptor", eventComplianceDescriptor)); // query parameter
            if (eventReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventReasonDescriptor", eventReasonDescriptor)); // query parameter
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (eventNarrative != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventNarrative", eventNarrative)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is added with Add, so it must not already be in DefaultHeader.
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
                // Shares its operation name with the synchronous partitions call.
                Exception exception = ExceptionFactory("GetIdeaEventsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same single-object cast as the synchronous version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesNeIdeaEventKeyChange> KeyChangesIdeaEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized key-change list.
             ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>> localVarResponse = KeyChangesIdeaEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed sub-path with the same six arguments as the deletes feed, so pathParams_
            // stays empty.
            var path_ = "/ne/ideaEvents/keyChanges";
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

            // Query building matches the deletes feed: each non-null value becomes one or more
            // pairs.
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
            // The snapshot flag is sent as a header.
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
                // Passes the name "KeyChangesIdeaEvents" to the factory.
                Exception exception = ExceptionFactory("KeyChangesIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized as List<TrackedChangesNeIdeaEventKeyChange>, and a result of another
            // type makes the cast throw.
            return new ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeIdeaEventKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeIdeaEventKeyChange>)));
        }

        /// <summary>
        /// KeyChangesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesNeIdeaEventKeyChange>> KeyChangesIdeaEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async variant and returns its Data.
             ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>> localVarResponse = await KeyChangesIdeaEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesIdeaEvents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>>> KeyChangesIdeaEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous key-changes call; only the transport is awaited.
            var path_ = "/ne/ideaEvents/keyChanges";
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

            // Null filters are left out entirely, as in the synchronous version.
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
            // Use-Snapshot is added only when useSnapshot is set.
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
                // Uses the same name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesIdeaEvents", response);
                if (exception != null) throw exception;
            }

            // Same run-time cast as the synchronous version.
            return new ApiResponse<List<TrackedChangesNeIdeaEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeIdeaEventKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeIdeaEventKeyChange>)));
        }

        /// <summary>
        /// PostIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostIdeaEvent (NeIdeaEvent ideaEvent)
        {
             // Returns nothing; a failure surfaces only as an exception from ExceptionFactory.
             PostIdeaEventWithHttpInfo(ideaEvent);
        }

        /// <summary>
        /// PostIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostIdeaEventWithHttpInfo (NeIdeaEvent ideaEvent)
        {
            // verify the required parameter 'ideaEvent' is set
            if (ideaEvent == null)
                throw new ApiException(400, "Missing required parameter 'ideaEvent' when calling IdeaEventsApi->PostIdeaEvent");

            // Same path as the list call; the POST method tells them apart. A null ideaEvent has
            // already thrown ApiException with code 400.
            var path_ = "/ne/ideaEvents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The selected Content-Type is sent along with the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ideaEvent is non-null here because of the earlier check, so the model goes through
            // ApiClient.Serialize and the result becomes the request body.
            if (ideaEvent != null && ideaEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(ideaEvent); // http body (model) parameter
            else
                postBody_ = ideaEvent; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is kept only for the wrapper, since no body is read.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the name "PostIdeaEvent" to the factory.
                Exception exception = ExceptionFactory("PostIdeaEvent", response);
                if (exception != null) throw exception;
            }

            // Data is null even on success, so any body the server returns is dropped and only the
            // status and headers remain.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostIdeaEventAsync (NeIdeaEvent ideaEvent)
        {
             // Awaits the async WithHttpInfo call and discards its result.
             await PostIdeaEventAsyncWithHttpInfo(ideaEvent);
        }

        /// <summary>
        /// PostIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostIdeaEventAsyncWithHttpInfo (NeIdeaEvent ideaEvent)
        {
            // verify the required parameter 'ideaEvent' is set
            if (ideaEvent == null)
                throw new ApiException(400, "Missing required parameter 'ideaEvent' when calling IdeaEventsApi->PostIdeaEvent");

            // Same path, required argument and body handling as the synchronous post.
            var path_ = "/ne/ideaEvents";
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

            // The model is serialized before the awaited call, so serialization errors are thrown
            // before any request goes out.
            if (ideaEvent != null && ideaEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(ideaEvent); // http body (model) parameter
            else
                postBody_ = ideaEvent; // byte array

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
                // Shares its operation name with the synchronous post.
                Exception exception = ExceptionFactory("PostIdeaEvent", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous post, Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutIdeaEvent (string id, NeIdeaEvent ideaEvent, string ifMatch = null)
        {
             // Returns nothing; only exceptions report failure.
             PutIdeaEventWithHttpInfo(id, ideaEvent, ifMatch);
        }

        /// <summary>
        /// PutIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutIdeaEventWithHttpInfo (string id, NeIdeaEvent ideaEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->PutIdeaEvent");

            // verify the required parameter 'ideaEvent' is set
            if (ideaEvent == null)
                throw new ApiException(400, "Missing required parameter 'ideaEvent' when calling IdeaEventsApi->PutIdeaEvent");

            // Both id and ideaEvent must be non-null. Each null check has thrown ApiException with
            // code 400 naming PutIdeaEvent before this point.
            var path_ = "/ne/ideaEvents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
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

            // The path id and any id inside the serialized model are sent separately, and this
            // code does not compare them.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // ideaEvent passed the null check, so it is serialized into the body here.
            if (ideaEvent != null && ideaEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(ideaEvent); // http body (model) parameter
            else
                postBody_ = ideaEvent; // byte array
            // If-Match is optional; with a null value the update is sent with no such header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the wrapper.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the name "PutIdeaEvent" to the factory.
                Exception exception = ExceptionFactory("PutIdeaEvent", response);
                if (exception != null) throw exception;
            }

            // Data is null, and any response body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutIdeaEventAsync (string id, NeIdeaEvent ideaEvent, string ifMatch = null)
        {
             // Awaits the async WithHttpInfo call and discards its result.
             await PutIdeaEventAsyncWithHttpInfo(id, ideaEvent, ifMatch);
        }

        /// <summary>
        /// PutIdeaEvent 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutIdeaEventAsyncWithHttpInfo (string id, NeIdeaEvent ideaEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling IdeaEventsApi->PutIdeaEvent");

            // verify the required parameter 'ideaEvent' is set
            if (ideaEvent == null)
                throw new ApiException(400, "Missing required parameter 'ideaEvent' when calling IdeaEventsApi->PutIdeaEvent");

            // Same two required arguments and path template as the synchronous put.
            var path_ = "/ne/ideaEvents/{id}";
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

            // Fills {id} from the argument, as in the synchronous put.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized before the await, the same way as in the synchronous put.
            if (ideaEvent != null && ideaEvent.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(ideaEvent); // http body (model) parameter
            else
                postBody_ = ideaEvent; // byte array
            // If-Match is added only when given.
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
                // Shares the "PutIdeaEvent" name with the synchronous call.
                Exception exception = ExceptionFactory("PutIdeaEvent", response);
                if (exception != null) throw exception;
            }

            // Data is null, and the headers are copied with ToDictionary as in every other call.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
