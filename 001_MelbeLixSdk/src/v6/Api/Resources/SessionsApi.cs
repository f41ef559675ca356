/*
 * Wraps the sessions endpoints of a REST service as typed C# calls, each offered in four forms: a
 * plain call, a WithHttpInfo call that returns an ApiResponse with status code and headers, and
 * async versions of both. Every plain form forwards to its WithHttpInfo twin and returns only its
 * Data, or nothing for delete, post and put. Each WithHttpInfo method runs the same steps: it
 * checks required arguments, fills path, query and header collections, adds a bearer token when
 * one is configured, sends through Configuration.ApiClient, hands the response to
 * ExceptionFactory, and wraps status, headers and any deserialized body. Configuration and
 * ExceptionFactory are the only state these methods share.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class SessionsApi : ISessionsApi
    {
        /// <summary>
        /// Starts as a delegate that returns null for every call, so no response would ever become
        /// an exception. Both constructors below replace it, and field initializers run before a
        /// constructor body, so this value only survives if a caller later assigns it back.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public SessionsApi(String basePath)
        {
            // Builds a fresh Configuration in which only BasePath is set. Everything else the
            // request methods read from it, such as AccessToken, DefaultHeader and ApiClient,
            // comes from whatever that new instance holds by default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning initial delegate with the library's default factory.
            // Every request method consults this factory after the response arrives, so without
            // this line no response would ever be turned into an exception here.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SessionsApi(Configuration configuration = null)
        {
            // A null argument, which is also the default, falls back to Configuration.Default.
            // Whatever instance that returns is then read on every request made through this
            // object, including its AccessToken and DefaultHeader.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The same factory setup as in the basePath constructor, so both ways of building the
            // class check responses in the same way.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the address from the RestClient inside ApiClient rather than from a BasePath
            // property, so it reports the URL that requests are actually sent to. If ApiClient,
            // RestClient or BaseUrl is null, this chain throws NullReferenceException.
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
            // Every request method reads this getter twice, once for the null test and once to
            // invoke it, so the check below runs on each call and not once at assignment.
            get
            {
                // Invoking a combined delegate runs every target but hands back only the last
                // target's return value, so an exception built by an earlier target would be lost.
                // The getter rejects that shape outright. A null factory passes this check and is
                // returned as null.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Thrown from the getter, not from the setter, so assigning a multicast
                    // delegate succeeds and the failure only appears at the next API call on this
                    // object.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Returns the stored delegate as is; callers treat a null result as permission to
                // skip the response check.
                return _exceptionFactory;
            }
            // Accepts any value, null included. With null, every request method skips its
            // exception step and goes straight on to building the ApiResponse, whatever the status
            // code was.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteSessionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteSessionById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse. A caller who needs the status code or headers of a delete
             // must use DeleteSessionByIdWithHttpInfo; any exception raised there passes straight
             // through this wrapper.
             DeleteSessionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSessionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteSessionByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeleteSessionById");

            // The {id} placeholder in this template is paired with the id entry placed in
            // pathParams_ below. The null check above runs first, so a missing id raises
            // ApiException with code 400 locally and no request is sent.
            var path_ = "/ralvobex/sessions/{id}";
            // CallApi takes all six collections on every call; each method fills only those its
            // endpoint needs. For this delete, the query, form and file collections stay empty.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a new dictionary, so the Accept, If-Match
            // and Authorization entries added below change only this request and never
            // Configuration.DefaultHeader. Accept and If-Match go in through Add, so a default
            // header with the same key makes Add throw ArgumentException.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A delete carries no body; null is passed to CallApi unchanged.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // ApiClient picks the Content-Type from this one-entry list. The result is handed to
            // CallApi even though this request has no body to describe.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // SelectHeaderAccept may give null, and the Accept header is only added when it does
            // not, so a null result simply leaves Accept to any default header.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is already known to be non-null here, so this branch always runs.
            // ParameterToString converts the value that the id key supplies for the {id}
            // placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller passes a value; with null, the delete goes out
            // without it. The bearer token step that follows uses the indexer rather than Add, so
            // it overwrites any Authorization from DefaultHeader, and with an empty or null
            // AccessToken no Authorization is added at all.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The RestSharp status enum is cast to its numeric value, so for example
            // HttpStatusCode.NoContent becomes 204 and the ApiResponse carries a plain int.
            int statusCode = (int) response.StatusCode;

            // The factory decides from the operation name and the response whether the call
            // failed; a null result means success. Reading the property here can itself throw
            // InvalidOperationException when a multicast factory was assigned.
            if (ExceptionFactory != null)
            {
                // The name passed is the operation name without the WithHttpInfo or Async suffix,
                // so a shared factory sees every variant of this delete as the same operation.
                Exception exception = ExceptionFactory("DeleteSessionById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a delete, so Data is always null. ToDictionary throws
            // ArgumentException if two response headers share the same Name, because each key may
            // appear once.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteSessionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteSessionByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the full-response variant and drops its result. Exceptions from argument
             // checks, the transport or the factory surface when the returned task is awaited.
             await DeleteSessionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSessionById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSessionByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeleteSessionById");

            // Mirrors DeleteSessionByIdWithHttpInfo step for step; only the transport call
            // differs. A change to one must be repeated in the other to keep sync and async
            // callers in agreement.
            var path_ = "/ralvobex/sessions/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call copies the defaults into its own dictionary, so concurrent async deletes
            // never add headers to a shared one.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is chosen from the same one-entry list as in the sync delete.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path value and the optional If-Match header are attached exactly as in the sync
            // delete, so a null ifMatch again sends no If-Match.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after the awaited CallApiAsync completes. The signature takes no
            // cancellation token, so a caller cannot stop the request through this method.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the sync delete, so one factory rule covers
                // both.
                Exception exception = ExceptionFactory("DeleteSessionById", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened to name and value strings; Data stays null as for every
            // delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete> DeletesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list; the status code and headers held by the
             // ApiResponse are dropped here.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> localVarResponse = DeletesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data is whatever Deserialize produced after the cast; a null result passes a
             // reference cast unchanged, so callers should be ready for a null list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Lists deleted-session records. Unlike the id routes, this path has no placeholder
            // and every filter travels in the query string, so pathParams_ stays empty.
            var path_ = "/ralvobex/sessions/deletes";
            var pathParams_ = new Dictionary<String, String>();
            // A list rather than a dictionary, so pairs keep the order of the AddRange calls below
            // and the same name could appear more than once.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // This GET builds no body, so postBody_ stays null.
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

            // Each paging and change-version filter is added only when non-null. Example: offset
            // 0, limit 100 and minChangeVersion 5000 give three pairs in that order, while null
            // maxChangeVersion and totalCount add nothing. An offset of 0 is not null, so it is
            // still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool: false is sent like true, and only null is left out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is a header, not a query pair, and is inserted with Add like
            // Accept, so a default header of the same name would make this line throw.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the ApiResponse even when the factory finds nothing
            // wrong.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // DeletesSessions is the name the factory receives for this operation.
                Exception exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<TrackedChangesRalvoBexSessionDelete> and its result is
            // cast to that type; any other non-null type would make the cast throw
            // InvalidCastException.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// DeletesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaited counterpart of DeletesSessions that returns the list only.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>> localVarResponse = await DeletesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The same request as DeletesSessionsWithHttpInfo, built again here rather than
            // shared, so both copies of the filter code must be kept identical.
            var path_ = "/ralvobex/sessions/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers per call, as in the sync version.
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

            // Filters are appended in the same order as in the sync version, so the same arguments
            // give the same query pairs on both paths.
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
            // Header only when given; a null identifier sends no Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // The factory check comes before deserialization, so a response the factory rejects is
            // never parsed into a list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as in the sync version.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// GetSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<RalvoBexSession> GetSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null)
        {
             // Forwards all fourteen arguments in declaration order to GetSessionsWithHttpInfo.
             // Many share a type, for example schoolId, schoolYear and totalInstructionalDays are
             // all int?, so named arguments at call sites keep values from landing in the wrong
             // filter.
             ApiResponse<System.Collections.Generic.List<RalvoBexSession>> localVarResponse = GetSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, snapshotIdentifier);
             // Only the list is returned; status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<RalvoBexSession>> GetSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'beginDate' is set
            if (beginDate == null)
                throw new ApiException(400, "Missing required parameter 'beginDate' when calling SessionsApi->GetSessions");

            // verify the required parameter 'endDate' is set
            if (endDate == null)
                throw new ApiException(400, "Missing required parameter 'endDate' when calling SessionsApi->GetSessions");

            // Reached only when both beginDate and endDate are non-null. Though declared with null
            // defaults, leaving either out raises ApiException with code 400 before anything is
            // built or sent.
            var path_ = "/ralvobex/sessions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own copy of the default headers, so Accept and Snapshot-Identifier affect only this
            // request.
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

            // Filter pairs accumulate in the order written. Example: sessionName "Fall", schoolId
            // 12 and totalInstructionalDays 180 add three pairs in the order sessionName,
            // schoolId, totalInstructionalDays, with every null filter skipped.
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
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // termDescriptor goes out as a plain query value; no check is made on its content
            // here.
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (beginDate != null && beginDate.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(beginDate); // http body (model) parameter
            else
                postBody_ = beginDate; // byte array
            if (endDate != null && endDate.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(endDate); // http body (model) parameter
            else
                postBody_ = endDate; // byte array
            // Here id is a query filter, not a path segment as in GetSessionsById, so a null id
            // simply leaves the filter out instead of failing.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            // Snapshot-Identifier is again a header, added only when non-null.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                // GetSessions is the name the factory sees for this operation.
                Exception exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into List<RalvoBexSession>; a null result from Deserialize
            // becomes null Data.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexSession>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexSession>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexSession>)));
        }

        /// <summary>
        /// GetSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSession>> GetSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null)
        {
             // Awaits the full-response variant and returns only its Data.
             ApiResponse<System.Collections.Generic.List<RalvoBexSession>> localVarResponse = await GetSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sessionName, schoolId, schoolYear, termDescriptor, beginDate, endDate, id, totalInstructionalDays, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, System.DateTime? beginDate = null, System.DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'beginDate' is set
            if (beginDate == null)
                throw new ApiException(400, "Missing required parameter 'beginDate' when calling SessionsApi->GetSessions");

            // verify the required parameter 'endDate' is set
            if (endDate == null)
                throw new ApiException(400, "Missing required parameter 'endDate' when calling SessionsApi->GetSessions");

            // Async twin of GetSessionsWithHttpInfo. The same two date checks gate it, and because
            // the method is async their ApiException is stored in the returned task rather than
            // thrown at the call site.
            var path_ = "/ralvobex/sessions";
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

            // The same optional filters in the same order as the sync query.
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
            if (sessionName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (beginDate != null && beginDate.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(beginDate); // http body (model) parameter
            else
                postBody_ = beginDate; // byte array
            if (endDate != null && endDate.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(endDate); // http body (model) parameter
            else
                postBody_ = endDate; // byte array
            // id is a query filter here too, sent only when non-null.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (totalInstructionalDays != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalDays", totalInstructionalDays)); // query parameter
            // Header only when given, as in the sync version.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                // Same operation name as the sync GetSessions.
                Exception exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization as the sync version.
            return new ApiResponse<System.Collections.Generic.List<RalvoBexSession>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexSession>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexSession>)));
        }

        /// <summary>
        /// GetSessionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexSession GetSessionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns the single deserialized session and drops status and headers.
             ApiResponse<RalvoBexSession> localVarResponse = GetSessionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSessionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            // Single-record route: id fills the {id} segment, and the null check above guarantees
            // the path parameter is always present.
            var path_ = "/ralvobex/sessions/{id}";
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

            // The id is converted once by ParameterToString before it is placed in pathParams_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds; under HTTP rules a
            // server may answer 304 Not Modified when it still matches. What Deserialize yields
            // for such a bodiless reply is decided inside ApiClient.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The optional Snapshot-Identifier rides along as a further header, added only when
            // non-null.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept so a caller of the WithHttpInfo form can tell, for example, 200 from 304.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // GetSessionsById is the name passed to the factory.
                Exception exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // Cast to RalvoBexSession; a null Deserialize result gives null Data without error.
            return new ApiResponse<RalvoBexSession>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSession) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// GetSessionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexSession> GetSessionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the full-response by-id GET and returns only the session.
             ApiResponse<RalvoBexSession> localVarResponse = await GetSessionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSessionsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            // Async version of the by-id GET; builds the same path, conditional header and
            // snapshot header as GetSessionsByIdWithHttpInfo.
            var path_ = "/ralvobex/sessions/{id}";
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

            // Same path value as in the sync version; id cannot be null at this point.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional header, sent only when the caller supplies an entity tag.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                // Same operation name as the sync by-id GET.
                Exception exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // Same single-record deserialization as the sync version.
            return new ApiResponse<RalvoBexSession>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSession) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// KeyChangesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns the list of key-change records only.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> localVarResponse = KeyChangesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Key-change records come from their own route; the paging and change-version filters
            // are the same five as for deletes, plus the optional snapshot header.
            var path_ = "/ralvobex/sessions/keyChanges";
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

            // Example: minChangeVersion 10 and maxChangeVersion 20 add two pairs to the query
            // list; with every filter null the query list stays empty and only the path and
            // headers shape the request.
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
            // Header only when given; null sends none.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                // KeyChangesSessions is the name passed to the factory.
                Exception exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<TrackedChangesRalvoBexSessionKeyChange> and the result
            // cast to it; a null result passes through as null.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// KeyChangesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaited form that returns the list only.
             ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>> localVarResponse = await KeyChangesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesSessions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Repeats the sync key-change request; both copies must stay in step.
            var path_ = "/ralvobex/sessions/keyChanges";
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

            // Same five optional filters, in the same order as the sync version.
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
            // Snapshot header only when non-null.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                // Same operation name as the sync key-change call.
                Exception exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization as the sync version.
            return new ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// PostSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSession (RalvoBexSession session)
        {
             // Discards the ApiResponse; use PostSessionWithHttpInfo to see the status code or
             // headers of the create.
             PostSessionWithHttpInfo(session);
        }

        /// <summary>
        /// PostSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostSessionWithHttpInfo (RalvoBexSession session)
        {
            // verify the required parameter 'session' is set
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PostSession");

            // Create route: the same path as the list GET, told apart only by the POST verb.
            // session was checked for null above, so a missing session raises ApiException with
            // code 400 and nothing is sent.
            var path_ = "/ralvobex/sessions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized session below.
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

            // ApiClient.Serialize turns the session into the request body, and the Content-Type
            // chosen above from contentTypes_ is sent with it.
            if (session != null && session.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody_ = session; // byte array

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
                // PostSession is the name passed to the factory.
                Exception exception = ExceptionFactory("PostSession", response);
                if (exception != null) throw exception;
            }

            // Data is null; only the status code and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostSessionAsync (RalvoBexSession session)
        {
             // Awaits the full-response create and drops its result.
             await PostSessionAsyncWithHttpInfo(session);
        }

        /// <summary>
        /// PostSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSessionAsyncWithHttpInfo (RalvoBexSession session)
        {
            // verify the required parameter 'session' is set
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PostSession");

            // Async twin of PostSessionWithHttpInfo with the same null check and body
            // serialization.
            var path_ = "/ralvobex/sessions";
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

            // The session is serialized into the body exactly as in the sync create.
            if (session != null && session.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody_ = session; // byte array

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
                // Same operation name as the sync create.
                Exception exception = ExceptionFactory("PostSession", response);
                if (exception != null) throw exception;
            }

            // Data is null, as for the sync create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutSession (string id, RalvoBexSession session, string ifMatch = null)
        {
             // Discards the ApiResponse; use PutSessionWithHttpInfo when the status code or
             // headers matter.
             PutSessionWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// PutSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutSessionWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->PutSession");

            // verify the required parameter 'session' is set
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PutSession");

            // Update route: id and session were both checked for null above, in that order, so a
            // call missing both reports id.
            var path_ = "/ralvobex/sessions/{id}";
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

            // id fills the path and the serialized session forms the body. The two are taken
            // independently, so this method does not compare the path id with any field inside the
            // session.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (session != null && session.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody_ = session; // byte array
            // If-Match is optional: a non-null value is sent as a header, and null sends the
            // update without it.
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
                // PutSession is the name passed to the factory.
                Exception exception = ExceptionFactory("PutSession", response);
                if (exception != null) throw exception;
            }

            // Data is null; the caller gets status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutSessionAsync (string id, RalvoBexSession session, string ifMatch = null)
        {
             // Awaits the full-response update and drops its result.
             await PutSessionAsyncWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// PutSession 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSessionAsyncWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->PutSession");

            // verify the required parameter 'session' is set
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->PutSession");

            // Async twin of PutSessionWithHttpInfo; the same two null checks come first, and their
            // exceptions end up in the returned task.
            var path_ = "/ralvobex/sessions/{id}";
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

            // Path value and serialized body are set as in the sync update.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (session != null && session.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody_ = session; // byte array
            // If-Match again only when the caller passes a value.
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
                // Same operation name as the sync update.
                Exception exception = ExceptionFactory("PutSession", response);
                if (exception != null) throw exception;
            }

            // Data is null, as for every update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
