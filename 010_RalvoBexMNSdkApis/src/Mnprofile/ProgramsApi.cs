/*
 * Wraps the programs REST resource in typed calls. Each call checks its required arguments, builds
 * per-request path, query and header collections, sends them through the configured ApiClient, and
 * turns the RestSharp response into an ApiResponse or just its payload. The plain and async forms
 * of each operation delegate to a WithHttpInfo variant that does the work, and the sync and async
 * WithHttpInfo bodies differ only in awaiting CallApiAsync. Every call reads the same
 * Configuration for default headers, access token and client, so changes to it affect all later
 * requests. After each response the ExceptionFactory runs before any deserialization and can
 * reject the response by returning an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the programs endpoints (/ralvobex/programs). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class ProgramsApi : IProgramsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path. This instance then
        /// shares no header or token state with clients built on another configuration.
        /// </summary>
        public ProgramsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's initial factory, which never yields an exception, with the
            // library default. Responses are therefore checked for errors from the first call.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null or nothing makes the instance adopt whatever Configuration.Default returns.
        /// Headers added through AddDefaultHeader then land on that object and are seen by anyone
        /// else holding the same instance.
        /// </summary>
        public ProgramsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Installs the same default exception factory as the other constructor, so both ways
            // of building the client check responses the same way.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the URL that the underlying RestSharp client will use, read from
        /// ApiClient.RestClient and not from Configuration.BasePath. It reflects the client's
        /// current state.
        /// </summary>
        public String GetBasePath()
        {
            // Throws NullReferenceException if BaseUrl is null, since ToString is called on it
            // directly.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Public and settable, so swapping it after construction redirects every later call to the
        /// new client, headers and token. Each method reads it afresh on every use.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a factory that returns null for every response, meaning no response would
        /// count as an error. Both constructors shown replace it before any call can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one invocation target. Invoking it
                // would return only the last target's result, so the getter refuses it with
                // InvalidOperationException. The throw happens on read, at the next API call, not
                // at assignment. A null factory passes through unchanged.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Accepts any value, including null and multicast delegates. Null turns off the error
            // check in every operation, and a multicast value is rejected only when it is next
            // read.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live Configuration.DefaultHeader dictionary instead of copying it. Later
            // AddDefaultHeader calls show through a view taken earlier, while callers cannot
            // change the headers through the view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Changes the shared Configuration. The header is copied into every later request from
            // any client that uses this configuration, including ones built from
            // Configuration.Default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        public void DeleteprogramById(string id, string ifMatch = null)
        {
            // Discards the returned ApiResponse. A failure reaches the caller only as an exception
            // thrown inside the WithHttpInfo call.
            DeleteprogramByIdWithHttpInfo(id, ifMatch);
        }

        public async System.Threading.Tasks.Task DeleteprogramByIdAsync(string id, string ifMatch = null)
        {
            // Awaits the async WithHttpInfo form and drops its result, so the caller sees only
            // completion or an exception.
            await DeleteprogramByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to one program's resource. It returns the status code and headers with null
        /// Data, because no body is deserialized for this operation.
        /// </summary>
        public ApiResponse<Object> DeleteprogramByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // This check runs before any request is built and raises an ApiException with status
            // 400, even though no HTTP exchange took place. An empty string is not rejected here.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteprogramById");

            // ApiClient fills the {id} placeholder from pathParams when it builds the request.
            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers so that per-request entries such as Accept,
            // If-Match and Authorization never flow back into the Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is chosen even though this DELETE sends no body; it is passed to
            // CallApi with the other request parts.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // SelectHeaderAccept may return null, and then no Accept header is sent.
            // Dictionary.Add throws ArgumentException if the default headers already contain an
            // Accept key.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The header is sent only when a value is given. An entity tag here asks the server to
            // delete only if its stored version still matches. Add throws if the defaults already
            // hold an If-Match key.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocks until the response arrives. The object CallApi returns is cast to
            // IRestResponse, so a different return type would raise InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its number. For example, NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // ExceptionFactory is read through the property, so a multicast delegate throws
            // InvalidOperationException here, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory tailor its message. A null return means the
                // response is accepted whatever its status code.
                Exception exception = ExceptionFactory("DeleteprogramById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if two response headers share a name, so
            // header names must be unique. Each value is flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Mirrors the sync version step for step. The id check, header building and factory check
        /// are identical, and only the network call is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteprogramByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteprogramById");

            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits CallApiAsync and casts the result in the same way as the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteprogramById", response);
                // A non-null exception from the factory is thrown from the async method, so it
                // surfaces when the caller awaits the returned task.
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        public List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the deserialized list of tracked delete records and drops the status
            // code and headers.
            return DeletesProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The parentheses make the await finish before .Data is read, so Data comes from the
            // completed ApiResponse and not from the task.
            return (await DeletesProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Pages through tracked deletions for programs; every filter is optional. Trace: offset 0,
        /// limit 25, totalCount false and the rest null give the query pairs offset=0, limit=25,
        /// totalCount=false in that order. Zero and false are still sent, because only null is
        /// skipped.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholder, so pathParams stays empty and the path is used
            // literally.
            var path = "/ralvobex/programs/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query pairs are appended in parameter order. AddRange keeps every pair that
            // ParameterToKeyValuePairs yields for a value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Each change-version bound is sent on its own, so either may be set without the
            // other; this method does not compare them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header, not the query string, unlike the paging
            // and version filters above it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; the parameters travel only in the query string and headers.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory check comes before deserialization, so a rejected response is never
            // parsed. If the factory is null, an error body is still handed to Deserialize as the
            // list type.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPrograms", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object and the result is cast to the list type. A null result
            // passes the cast and becomes null Data, while any other type raises
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramDelete>)));
        }

        /// <summary>
        /// Async twin of the deletes query with the same query and header rules.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/programs/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the send, and then the factory check and deserialization run as in the sync
            // version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPrograms", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramDelete>)));
        }

        public List<RalvoBexProgram> GetPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            // Forwards all ten filters in order and returns just the list.
            return GetProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and then returns its Data list.
            return (await GetProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the program collection with paging, change-version and field filters, each added
        /// only when non-null. For example, limit 10 with programName "Reading" gives the query
        /// limit=10&amp;programName=Reading, and all other arguments are left out.
        /// </summary>
        public ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            // Same collection path that Postprogram uses; the GET method is what makes this a
            // query.
            var path = "/ralvobex/programs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // These filters follow the paging pairs in the query. The id here is a query filter,
            // whereas GetProgramsById puts id in the path.
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            // The nullable int is sent only when it has a value, so 0 is still sent as a filter.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier is added with Add, which throws if the default headers already
            // contain that key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET to the collection; all filters are in queryParams and no body is sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the raw response under the name GetPrograms before any
                // conversion to RalvoBexProgram objects.
                Exception exception = ExceptionFactory("GetPrograms", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of RalvoBexProgram. A null result gives null Data,
            // which the plain form returns to its caller as is.
            return new ApiResponse<List<RalvoBexProgram>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgram>)));
        }

        /// <summary>
        /// Async twin of the collection query with matching argument handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/programs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the send; the later steps match the sync collection query.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPrograms", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexProgram>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgram>)));
        }

        public RalvoBexProgram GetProgramsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns just the single program, or null when deserialization yields null.
            return GetProgramsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Awaits the full response before reading Data.
            return (await GetProgramsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one program through the {id} path. If-None-Match and Snapshot-Identifier are
        /// optional headers sent only when non-null.
        /// </summary>
        public ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The id is required and checked before anything is built. A null id raises
            // ApiException 400 without a network call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");

            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id for path substitution into {id}.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An entity tag in If-None-Match lets the server reply that the caller's copy is
            // current instead of sending the body again.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET to the single-resource path with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetProgramsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as one RalvoBexProgram, after the factory has had the chance
            // to reject the response.
            return new ApiResponse<RalvoBexProgram>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgram)));
        }

        /// <summary>
        /// Async twin of the single fetch with the same null check and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");

            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the send and then applies the same factory check and conversion.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetProgramsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexProgram>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgram)));
        }

        public List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the list of key-change records.
            return KeyChangesProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and returns its Data.
            return (await KeyChangesProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same parameters and query building as the deletes query. It targets the keyChanges path
        /// and deserializes TrackedChangesRalvoBexProgramKeyChange records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Literal path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/programs/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As in the other change queries, the snapshot identifier is a header while all other
            // filters are query pairs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPrograms", response);
                if (exception != null) throw exception;
            }

            // A null deserialization result gives null Data; a mismatched type raises
            // InvalidCastException at the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-changes query.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/programs/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the send; the remaining steps match the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPrograms", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexProgramKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramKeyChange>)));
        }

        public void Postprogram(RalvoBexProgram program)
        {
            // Discards the response, so success is silent and failure arrives only as an
            // exception.
            PostprogramWithHttpInfo(program);
        }

        public async System.Threading.Tasks.Task PostprogramAsync(RalvoBexProgram program)
        {
            // Awaits the async form and drops its ApiResponse.
            await PostprogramAsyncWithHttpInfo(program);
        }

        /// <summary>
        /// Creates a program by POSTing the serialized model to the collection path. It returns the
        /// status code and headers, and Data is always null.
        /// </summary>
        public ApiResponse<Object> PostprogramWithHttpInfo(RalvoBexProgram program)
        {
            // The body model is required. A null program raises ApiException 400 before anything
            // is serialized or sent.
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->Postprogram");

            var path = "/ralvobex/programs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Byte arrays would be sent as they are; any other non-null value goes through
            // ApiClient.Serialize into the request body.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody = program; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carrying the serialized body with the content type chosen by
            // SelectHeaderContentType.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is the only path by which a failed POST reaches the caller, since no
                // response body is read.
                Exception exception = ExceptionFactory("Postprogram", response);
                if (exception != null) throw exception;
            }

            // Data is null because this operation never deserializes the response body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create call with the same null check and serialization.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostprogramAsyncWithHttpInfo(RalvoBexProgram program)
        {
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->Postprogram");

            var path = "/ralvobex/programs";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (program != null && program.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody = program; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the POST; the factory check follows as in the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postprogram", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        public void Putprogram(string id, RalvoBexProgram program, string ifMatch = null)
        {
            // Discards the response; only exceptions report failure.
            PutprogramWithHttpInfo(id, program, ifMatch);
        }

        public async System.Threading.Tasks.Task PutprogramAsync(string id, RalvoBexProgram program, string ifMatch = null)
        {
            // Awaits the async update and drops the result.
            await PutprogramAsyncWithHttpInfo(id, program, ifMatch);
        }

        /// <summary>
        /// Replaces the program at {id} with the serialized model. It returns the status code and
        /// headers with null Data.
        /// </summary>
        public ApiResponse<Object> PutprogramWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null)
        {
            // The id is checked before the program, so when both are null the exception message
            // names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->Putprogram");
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->Putprogram");

            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id comes from the argument, separate from any id stored inside the program
            // model.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The body is built before the If-Match header is added. The two go into separate
            // collections, so this order has no effect on the request.
            if (program != null && program.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody = program; // byte array
            // An optional entity tag that makes the replacement conditional on the stored version
            // still matching. Add throws if the defaults already hold If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with both the path id and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the response under the name Putprogram and can turn a failed
                // update into an exception.
                Exception exception = ExceptionFactory("Putprogram", response);
                if (exception != null) throw exception;
            }

            // Data is null because the update's response body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the update with the same checks and header order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutprogramAsyncWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->Putprogram");
            if (program == null)
                throw new ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->Putprogram");

            var path = "/ralvobex/programs/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (program != null && program.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            else
                postBody = program; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the PUT; a factory exception is raised when the returned task is awaited.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putprogram", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
