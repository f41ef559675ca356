/*
 * Exposes the program resource endpoints under /ralvobex/programs as typed synchronous and
 * asynchronous calls that share one Configuration and its ApiClient. Each endpoint has four entry
 * points: a plain method and an Async method that return only the deserialized body, and
 * WithHttpInfo variants that do the real work and also return the status code and response
 * headers. Every WithHttpInfo method checks its required arguments, copies the default headers,
 * adds Accept, optional headers, query or path values and a bearer token, then hands them to
 * ApiClient.CallApi or CallApiAsync. The response then goes to the ExceptionFactory hook, which
 * may turn it into a thrown exception, before headers and body are packed into an ApiResponse.
 * Configuration and ExceptionFactory are per-instance state read on every call, so changing either
 * affects all later requests made through the same object.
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
    public partial class ProgramsApi : IProgramsApi
    {
        /// <summary>
        /// Initial hook that returns null for any response, so by itself it never raises anything;
        /// both constructors replace it with Configuration.DefaultExceptionFactory before the
        /// instance can be used, so responses are checked by that factory unless a caller later
        /// assigns another delegate or null.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ProgramsApi(String basePath)
        {
            // Builds a new Configuration for this instance with only BasePath set; every other
            // setting, such as ApiClient, DefaultHeader and AccessToken, is whatever a freshly
            // constructed Configuration holds. Unlike the other constructor, this path never reads
            // Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Goes through the property setter, so the field ends up holding the default factory
            // rather than the null-returning initial delegate; every request method then reads it
            // after its HTTP call returns.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ProgramsApi(Configuration configuration = null)
        {
            // A null argument, which is also what a call with no arguments passes, falls back to
            // Configuration.Default instead of creating an object; otherwise the caller's instance
            // is stored by reference, so later changes the caller makes to it, such as a new
            // AccessToken, are seen by this client on its next request.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Runs after the Configuration is chosen, so both constructors leave the instance with
            // the same exception hook regardless of which Configuration was picked.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient held by Configuration.ApiClient, not from a stored
            // BasePath string, so the answer reflects that HTTP client object; a null ApiClient,
            // RestClient or BaseUrl makes this throw NullReferenceException.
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
            // Every request method reads this getter after its response arrives, so the check
            // below runs on each call rather than once when a delegate is assigned.
            get
            {
                // A delegate combined with += or + has more than one entry in its invocation list,
                // and invoking it would keep only the last target's returned exception; such
                // values are therefore rejected. Example: assigning f + g gives a list of length
                // 2, and the next read throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Because this fires on read, a multicast value already stored makes every
                    // request method throw InvalidOperationException after its HTTP request has
                    // been sent and answered, not before it goes out.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Can be null if a caller assigned null; request methods test for that and then
                // skip exception mapping entirely, returning an ApiResponse for any status code.
                return _exceptionFactory;
            }
            // The setter accepts anything, including null and multicast delegates; null disables
            // mapping, while a multicast value only fails on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteProgramById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteProgramById (string id, string ifMatch = null)
        {
             // The ApiResponse and its status code are discarded, so failures reach the caller
             // only as exceptions from argument checks, the HTTP layer or the ExceptionFactory.
             DeleteProgramByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteProgramById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteProgramByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteProgramById");

            // The {id} token stays in the template; its value is supplied separately through
            // pathParams_ under the matching key "id".
            var path_ = "/ralvobex/programs/{id}";
            // Receives only the "id" entry below; the key must stay identical to the token in
            // path_.
            var pathParams_ = new Dictionary<String, String>();
            // Stays empty for this operation but is still passed, because CallApi takes the same
            // argument list for every endpoint.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader into a new dictionary, so the Accept, If-Match
            // and Authorization entries added below affect only this request and never the shared
            // defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form values are never added for this operation; the collection exists only to fill
            // CallApi's argument list.
            var formParams_ = new Dictionary<String, String>();
            // Likewise empty: a delete uploads no files.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Stays null, so the DELETE carries no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Picks a Content-Type from the single JSON candidate; the result is passed to CallApi
            // even though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Negotiates the Accept value from the same single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when a value was chosen; because Add is used, a DefaultHeader
            // that already holds an Accept key makes this throw ArgumentException before any
            // request is sent.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString converts the id to the text that replaces {id}; the guard at the
            // top of the method has already rejected null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, so by default no precondition header accompanies
            // the delete; Add throws if the default headers already contain If-Match.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the exception hook so the same numeric code goes into the returned
            // ApiResponse; for example HttpStatusCode.NoContent becomes 204.
            int statusCode = (int) response.StatusCode;

            // The getter runs here, so a multicast factory throws InvalidOperationException at
            // this point, after the DELETE has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so one shared factory can tell which endpoint
                // produced the response; a null result means the response is accepted as is.
                Exception exception = ExceptionFactory("DeleteProgramById", response);
                // If the factory returns null for a given status, the method carries on and
                // returns normally even for an error status.
                if (exception != null) throw exception;
            }

            // Data is null because this endpoint reads no body; ToDictionary throws
            // ArgumentException if two response headers share a Name, and each header value is
            // flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteProgramById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteProgramByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the full call so exceptions surface through the returned task; as in
             // DeleteProgramById, the ApiResponse is dropped.
             await DeleteProgramByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteProgramById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteProgramById");

            // Because this is an async method, the ApiException from the id check above is stored
            // in the returned task instead of being thrown at the call site; the path template
            // matches the synchronous variant and both must change together.
            var path_ = "/ralvobex/programs/{id}";
            // Receives the single "id" entry added below.
            var pathParams_ = new Dictionary<String, String>();
            // No query string for this operation.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy of the defaults, so overlapping async calls from one
            // instance never see each other's Accept or If-Match entries.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by DELETE, passed only to satisfy CallApiAsync's signature.
            var formParams_ = new Dictionary<String, String>();
            // Also empty; no files are sent.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No request body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is still computed and passed, exactly as in the synchronous path.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Same Accept negotiation as the synchronous delete.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws ArgumentException if DefaultHeader already holds Accept; that happens
            // before the await, so no request goes out and the task faults.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Supplies the value for the {id} token in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional precondition header; null leaves it out, and a duplicate key in the
            // defaults makes Add throw.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited call has completed; the cast gives the numeric code, for
            // example 404 for NotFound.
            int statusCode = (int) response.StatusCode;

            // Runs on the continuation after the await, so a multicast factory or a mapped
            // exception faults the returned task after the server has received the DELETE.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous variant, so a factory cannot tell the two
                // apart and treats both alike.
                Exception exception = ExceptionFactory("DeleteProgramById", response);
                // Rethrowing here faults the task; awaiting callers see the exception itself.
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is null; a repeated response header name makes
            // ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Arguments are forwarded in the same order as the WithHttpInfo parameter list; a
             // change there must be mirrored here.
             ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> localVarResponse = DeletesProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Only the deserialized list is returned; status code and headers are discarded.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no tokens, so pathParams_ stays empty and every filter travels in
            // the query string.
            var path_ = "/ralvobex/programs/deletes";
            // Never filled for this operation.
            var pathParams_ = new Dictionary<String, String>();
            // A list rather than a dictionary, so pairs keep the order they are added in and
            // repeated names are allowed.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults; Accept, Use-Snapshot and Authorization are added to
            // this copy only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Not used by GET.
            var formParams_ = new Dictionary<String, String>();
            // Not used by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is computed although there is no body, for a uniform CallApi call.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // JSON is the only Accept candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Added only when negotiation produced a value; a duplicate Accept key in the defaults
            // makes Add throw.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional argument is added only when it has a value: null leaves it out of the
            // URL, but zero is a value, so offset 0 is sent explicitly.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Added after offset, so offset 50 with limit 25 yields two pairs in that order; no
            // range checks are made here.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent: either, both or neither may be sent, and
            // nothing here checks that the minimum does not exceed the maximum.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sent as its own pair whenever set, even without minChangeVersion.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool?, so false is still sent as a value and only null omits it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes in a header rather than the query; ParameterToString renders the
            // bool, and Add throws if the defaults already carry Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null hook skips all status mapping, and the body is then deserialized whatever the
            // status was.
            if (ExceptionFactory != null)
            {
                // The name identifies this operation to the factory.
                Exception exception = ExceptionFactory("DeletesPrograms", response);
                // A non-null result aborts before any deserialization.
                if (exception != null) throw exception;
            }

            // Deserialize receives the raw response and the target list type; the cast throws
            // InvalidCastException if it returns some other type, while a null result passes
            // through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramDelete>)));
        }

        /// <summary>
        /// DeletesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full call so exceptions surface through this task; arguments keep the
             // WithHttpInfo order.
             ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> localVarResponse = await DeletesProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the body; status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same fixed path as the synchronous DeletesPrograms; all filters go in the query
            // string.
            var path_ = "/ralvobex/programs/deletes";
            // Left empty: the route has no tokens.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered list of query pairs, built below only from arguments that have values.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Fresh header copy per call, so concurrent calls never share one dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed for a uniform call even without a body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON Accept candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key in the defaults makes Add throw before the await, faulting
            // the task without sending anything.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null omits the pair; zero is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Sent only when set; order in the list follows the order of these checks.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Independent lower bound; not compared with the upper one.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Independent upper bound; may be sent alone.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent; only null is left out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query; Add throws on a duplicate Use-Snapshot key from the defaults.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited response arrives.
            int statusCode = (int) response.StatusCode;

            // Runs on the continuation, so anything thrown from here on faults the task.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous variant.
                Exception exception = ExceptionFactory("DeletesPrograms", response);
                // Thrown before deserialization, so a mapped error response is never parsed as a
                // list.
                if (exception != null) throw exception;
            }

            // The explicit cast throws InvalidCastException if Deserialize returns a different
            // type; null passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramDelete>)));
        }

        /// <summary>
        /// GetPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
             // Forwards all thirteen arguments in parameter order; the two orders must stay
             // aligned, since several share a type and a swap would still compile.
             ApiResponse<List<RalvoBexProgram>> localVarResponse = GetProgramsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, programId, useSnapshot);
             // Only the list is returned.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
            // Collection route with no tokens; filters and paging go in the query string.
            var path_ = "/ralvobex/programs";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs; only arguments that have values are added.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; Accept, Use-Snapshot and Authorization are added to it only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed even though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null omits offset; 0 is sent as a value.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Sent only when set.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both the offset/limit and the pageToken/pageSize paging styles can be sent together;
            // nothing here prevents mixing them.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // Independent of pageToken; either may be sent alone.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Lower change-version bound, unchecked against the upper one.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper change-version bound, sent alone if only it is set.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent; only null omits it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A string filter: an empty string is not null, so it is still added as a pair.
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Same rule: empty string sent, null omitted.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            // Numeric filter; 0 is sent, null omitted.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Here id is an optional query filter, unlike GetProgramsById, where it is a required
            // path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Another optional string filter, added after id.
            if (programId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
            // Header rather than query; Add throws on a duplicate Use-Snapshot key from the
            // defaults.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null hook means no mapping, and the body is deserialized regardless of status.
            if (ExceptionFactory != null)
            {
                // Name passed so the factory can tell this endpoint apart.
                Exception exception = ExceptionFactory("GetPrograms", response);
                // Thrown before the body is parsed.
                if (exception != null) throw exception;
            }

            // Cast to the list type; a different runtime type throws InvalidCastException, and
            // null becomes null Data.
            return new ApiResponse<List<RalvoBexProgram>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgram>)));
        }

        /// <summary>
        /// GetPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
             // Awaits the full call; the thirteen arguments must stay in WithHttpInfo order.
             ApiResponse<List<RalvoBexProgram>> localVarResponse = await GetProgramsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, programId, useSnapshot);
             // Returns just the list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
            // Same collection route as the synchronous GetPrograms.
            var path_ = "/ralvobex/programs";
            // No tokens, stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs built below.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy for this call, so overlapping calls do not interfere.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Kept for parity with the synchronous path.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await, so the task faults with nothing
            // sent.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null omits; 0 is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Sent only when set.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Can be combined with offset and limit; no exclusivity is enforced.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // Independent of pageToken.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Lower bound, unchecked.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper bound, unchecked.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as a value.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Empty strings are still sent; only null is skipped.
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Empty strings are still sent; only null is skipped.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            // 0 is sent; null omitted.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Optional query filter, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Optional string filter.
            if (programId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
            // Header parameter; a duplicate key in the defaults makes Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // Anything thrown after this point faults the task.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("GetPrograms", response);
                // Thrown before deserialization.
                if (exception != null) throw exception;
            }

            // Wrong runtime type throws InvalidCastException; null passes as null Data.
            return new ApiResponse<List<RalvoBexProgram>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgram>)));
        }

        /// <summary>
        /// GetProgramsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexProgram GetProgramsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // The id is required and checked in the WithHttpInfo method; the optional headers are
             // forwarded unchanged.
             ApiResponse<RalvoBexProgram> localVarResponse = GetProgramsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Returns the single deserialized program.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetProgramsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");

            // Item route; {id} is supplied through pathParams_.
            var path_ = "/ralvobex/programs/{id}";
            // Receives the "id" entry below.
            var pathParams_ = new Dictionary<String, String>();
            // No query string: the id travels in the path.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; If-None-Match, Use-Snapshot and Authorization are added to it
            // only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed for a uniform call.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Converted with ParameterToString and keyed to match the {id} token; the earlier
            // guard has rejected null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is the standard HTTP conditional header that lets the server report
            // the caller's copy as current; what Data holds in that case depends on the
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional, added only when set; Add throws if the defaults already carry
            // Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status; a conditional request can produce a code other than 200.
            int statusCode = (int) response.StatusCode;

            // Without a hook, the body is deserialized for any status.
            if (ExceptionFactory != null)
            {
                // Name identifies this endpoint to the factory.
                Exception exception = ExceptionFactory("GetProgramsById", response);
                // Thrown before the body is parsed.
                if (exception != null) throw exception;
            }

            // Cast to the single-item type; a different runtime type throws InvalidCastException,
            // and null becomes null Data.
            return new ApiResponse<RalvoBexProgram>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgram)));
        }

        /// <summary>
        /// GetProgramsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the full call; exceptions from the id check surface through this task.
             ApiResponse<RalvoBexProgram> localVarResponse = await GetProgramsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Returns only the program; status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetProgramsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");

            // As an async method, the ApiException for a null id above is stored in the returned
            // task rather than thrown at the call site.
            var path_ = "/ralvobex/programs/{id}";
            // Receives the "id" entry.
            var pathParams_ = new Dictionary<String, String>();
            // Empty: the id is in the path.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Kept for parity with the synchronous path.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Value for the {id} token.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header; null omits it.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional header; a duplicate key in the defaults makes Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // Exceptions from here on fault the task.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("GetProgramsById", response);
                // Thrown before the body is parsed.
                if (exception != null) throw exception;
            }

            // Wrong runtime type throws InvalidCastException; null becomes null Data.
            return new ApiResponse<RalvoBexProgram>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgram)));
        }

        /// <summary>
        /// GetProgramsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetProgramsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
             // Forwards the nine filters in parameter order; several are strings, so a swapped
             // order would still compile.
             ApiResponse<InlineResponse200> localVarResponse = GetProgramsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, programTypeDescriptor, programName, educationOrganizationId, id, programId, useSnapshot);
             // Returns only the deserialized body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetProgramsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetProgramsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
            // Fixed route without tokens; all filters go in the query string.
            var path_ = "/ralvobex/programs/partitions";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs, only for arguments that have values.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed even without a body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Sent only when set; 0 is still a value and is sent, with no range check here.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Lower change-version bound, unchecked against the upper one.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper bound, may be sent alone.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The same filter set as GetPrograms follows; empty strings are sent, only null is
            // skipped.
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Empty string is sent; null omitted.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            // 0 is sent; null omitted.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Query filter, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Optional string filter.
            if (programId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
            // Header rather than query; Add throws on a duplicate key from the defaults.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status for the result.
            int statusCode = (int) response.StatusCode;

            // Null hook skips mapping; the body is then parsed whatever the status.
            if (ExceptionFactory != null)
            {
                // Name identifies this endpoint to the factory.
                Exception exception = ExceptionFactory("GetProgramsPartitions", response);
                // Thrown before deserialization.
                if (exception != null) throw exception;
            }

            // Cast to the response model type; a mismatched runtime type throws
            // InvalidCastException, null gives null Data.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetProgramsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetProgramsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
             // Awaits the full call; argument order must match the WithHttpInfo method.
             ApiResponse<InlineResponse200> localVarResponse = await GetProgramsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, programTypeDescriptor, programName, educationOrganizationId, id, programId, useSnapshot);
             // Returns only the body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetProgramsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null)
        {
            // Same fixed route as the synchronous variant.
            var path_ = "/ralvobex/programs/partitions";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs built below.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Kept for parity with the synchronous path.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await, so nothing is sent.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Sent only when set; 0 is still a value.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Lower bound, unchecked.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper bound, unchecked.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Empty strings are sent; only null is skipped.
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Empty strings are sent; only null is skipped.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            // 0 is sent; null omitted.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Optional query filter.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Optional string filter.
            if (programId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
            // Header parameter; a duplicate key makes Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // Exceptions from here on fault the task.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("GetProgramsPartitions", response);
                // Thrown before the body is parsed.
                if (exception != null) throw exception;
            }

            // A mismatched runtime type throws InvalidCastException; null passes through.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Same six arguments and order as DeletesPrograms; only the route and result type
             // differ.
             ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> localVarResponse = KeyChangesProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the list of changes.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed route without tokens; paging and change-version bounds go in the query string.
            var path_ = "/ralvobex/programs/keyChanges";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed even without a body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null omits the pair; 0 is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Sent only when set, after offset.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Lower bound, not compared with the upper one.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper bound, may be sent alone.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent; only null omits it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header rather than query; a duplicate key makes Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status for the result.
            int statusCode = (int) response.StatusCode;

            // Without a hook, the body is parsed for any status.
            if (ExceptionFactory != null)
            {
                // Name identifies this endpoint to the factory.
                Exception exception = ExceptionFactory("KeyChangesPrograms", response);
                // Thrown before deserialization.
                if (exception != null) throw exception;
            }

            // A mismatched runtime type throws InvalidCastException; null gives null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramKeyChange>)));
        }

        /// <summary>
        /// KeyChangesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full call; arguments keep WithHttpInfo order.
             ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> localVarResponse = await KeyChangesProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesPrograms 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same route as the synchronous KeyChangesPrograms.
            var path_ = "/ralvobex/programs/keyChanges";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // Ordered query pairs.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused by GET.
            var formParams_ = new Dictionary<String, String>();
            // Unused by GET.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Kept for parity.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null omits; 0 is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Sent only when set.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Lower bound, unchecked.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Upper bound, unchecked.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as a value.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header parameter; Add throws on a duplicate key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // Exceptions from here on fault the task.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("KeyChangesPrograms", response);
                // Thrown before the body is parsed.
                if (exception != null) throw exception;
            }

            // Mismatched runtime type throws InvalidCastException; null passes through.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramKeyChange>)));
        }

        /// <summary>
        /// PostProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostProgram (RalvoBexProgram program)
        {
             // The ApiResponse is dropped; a null program is rejected with ApiException(400)
             // before any request is made.
             PostProgramWithHttpInfo(program);
        }

        /// <summary>
        /// PostProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostProgramWithHttpInfo (RalvoBexProgram program)
        {
            // verify the required parameter 'program' is set
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PostProgram");

            // Collection route with no tokens; the program travels in the body.
            var path_ = "/ralvobex/programs";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // No query string.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; Accept and Authorization are added to it only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Not used; the body is JSON, not form data.
            var formParams_ = new Dictionary<String, String>();
            // No files are sent.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Set below from the serialized program.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Picks the Content-Type for the serialized body from the single JSON candidate.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON Accept candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept, before the body is serialized or
            // sent.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The guard above has already rejected null, so a RalvoBexProgram argument is turned
            // into the request body by ApiClient.Serialize.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody_ = program; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null hook skips mapping, so any status returns normally.
            if (ExceptionFactory != null)
            {
                // Name identifies this endpoint to the factory.
                Exception exception = ExceptionFactory("PostProgram", response);
                // A multicast factory or a mapped exception is raised only after the POST has
                // reached the server.
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null; repeated header names make ToDictionary
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostProgramAsync (RalvoBexProgram program)
        {
             // Awaits the full call so exceptions, including the null-program check, surface
             // through this task.
             await PostProgramAsyncWithHttpInfo(program);
        }

        /// <summary>
        /// PostProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAsyncWithHttpInfo (RalvoBexProgram program)
        {
            // verify the required parameter 'program' is set
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PostProgram");

            // As an async method, the ApiException for a null program above is stored in the
            // returned task; the route matches the synchronous PostProgram.
            var path_ = "/ralvobex/programs";
            // Stays empty.
            var pathParams_ = new Dictionary<String, String>();
            // No query string.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused; the body is JSON.
            var formParams_ = new Dictionary<String, String>();
            // No files.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Filled from the serialized program below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await, so nothing is posted.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Program is non-null here, so ApiClient.Serialize produces the body.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody_ = program; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // Exceptions from here on fault the task, after the POST was sent.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("PostProgram", response);
                // Rethrowing faults the task.
                if (exception != null) throw exception;
            }

            // Data is null; repeated header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutProgram (string id, RalvoBexProgram program, string ifMatch = null)
        {
             // Both id and program are required; the WithHttpInfo method checks id first.
             PutProgramWithHttpInfo(id, program, ifMatch);
        }

        /// <summary>
        /// PutProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutProgramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->PutProgram");

            // verify the required parameter 'program' is set
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PutProgram");

            // Item route; {id} comes from pathParams_ and the program from the body. Since id is
            // checked first, a call with both arguments null reports the missing id.
            var path_ = "/ralvobex/programs/{id}";
            // Receives the "id" entry below.
            var pathParams_ = new Dictionary<String, String>();
            // No query string.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; Accept, If-Match and Authorization are added to it only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused; the body is JSON.
            var formParams_ = new Dictionary<String, String>();
            // No files.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Filled from the serialized program below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if the defaults already hold Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Value for the {id} token, already known to be non-null.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The guard has rejected null, so the program is serialized into the body.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody_ = program; // byte array
            // Optional precondition header; null sends the PUT without one, and a duplicate
            // If-Match in the defaults makes Add throw.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status for the result.
            int statusCode = (int) response.StatusCode;

            // A null hook skips mapping, so any status returns normally.
            if (ExceptionFactory != null)
            {
                // Name identifies this endpoint to the factory.
                Exception exception = ExceptionFactory("PutProgram", response);
                // Raised only after the PUT has reached the server.
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null; repeated header names make ToDictionary
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutProgramAsync (string id, RalvoBexProgram program, string ifMatch = null)
        {
             // Awaits the full call; argument checks and HTTP errors surface through the returned
             // task.
             await PutProgramAsyncWithHttpInfo(id, program, ifMatch);
        }

        /// <summary>
        /// PutProgram 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAsyncWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->PutProgram");

            // verify the required parameter 'program' is set
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PutProgram");

            // As an async method, the ApiExceptions from the id and program checks above are
            // stored in the task; id is checked first, so a call with both null reports the id.
            var path_ = "/ralvobex/programs/{id}";
            // Receives the "id" entry.
            var pathParams_ = new Dictionary<String, String>();
            // No query string.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Own header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Unused; the body is JSON.
            var formParams_ = new Dictionary<String, String>();
            // No files.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Filled from the serialized program.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Single JSON candidate.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A duplicate Accept key throws before the await, so nothing is sent.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Value for the {id} token.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Program is non-null here, so ApiClient.Serialize produces the body.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody_ = program; // byte array
            // Optional precondition header; null omits it.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes.
            int statusCode = (int) response.StatusCode;

            // Exceptions from here on fault the task, after the PUT was sent.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("PutProgram", response);
                // Rethrowing faults the task.
                if (exception != null) throw exception;
            }

            // Data is null; repeated header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
