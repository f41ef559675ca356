/*
 * Wraps the courseTranscripts REST resource in typed calls: create, replace, delete and
 * fetch-by-id on single records, and paged listings of records, deletes and key changes. Each
 * operation's WithHttpInfo method does the real work: it checks required arguments, copies the
 * default headers, adds Accept, path, query, header and bearer-token values, hands everything to
 * the ApiClient held by Configuration, runs ExceptionFactory on the response, and wraps status,
 * headers and any deserialized body in an ApiResponse. The plain methods call their WithHttpInfo
 * twin and keep only Data, and each async form repeats the sync body with CallApiAsync. The only
 * state is Configuration and the exception factory, both read afresh on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Client for the courseTranscripts endpoints (/ralvobex/courseTranscripts). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class CourseTranscriptsApi : ICourseTranscriptsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a private Configuration holding only the given base path, so headers and tokens
        /// later added through this instance stay on that object and do not reach
        /// Configuration.Default.
        /// </summary>
        public CourseTranscriptsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the null-returning lambda from the field initializer with the shared
            // default factory, so every constructor leaves the same factory in place.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or null, the shared Configuration.Default is used; headers or tokens
        /// then added through this instance change that shared object and so reach every other API
        /// object built on the default.
        /// </summary>
        public CourseTranscriptsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL held by the ApiClient's RestClient rather than reading
        /// Configuration.BasePath; the two come from different objects, so this shows what requests
        /// are actually built against.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this at call time, so assigning a new Configuration takes
        /// effect from the next call on this instance; calls already under way keep the object they
        /// started with.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field whose initializer maps any response to null, meaning no response would
        /// become an exception; both constructors overwrite it before any call can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one target, and the getter then
                // throws. Request methods read this property only after the HTTP call returns, so
                // with two combined handlers the request is sent first and
                // InvalidOperationException is raised afterwards.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted; request methods test for null and then hand back every response as
            // an ApiResponse, whatever its status, without raising.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // Returns a read-only wrapper over the configuration's header dictionary, not a copy:
            // callers cannot add through it and must use AddDefaultHeader, and headers added later
            // show through the same wrapper.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the configuration's defaults, which each request copies at its start, so
            // the header goes out on all following calls from any API object sharing this
            // Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse; callers learn of failure only through the null-id ApiException
        /// or an exception produced by ExceptionFactory.
        /// </summary>
        public void DeleteCourseTranscriptById(string id, string ifMatch = null)
        {
            DeleteCourseTranscriptByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async twin of DeleteCourseTranscriptById; awaiting it raises the same exceptions the
        /// sync form would throw.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteCourseTranscriptByIdAsync(string id, string ifMatch = null)
        {
            await DeleteCourseTranscriptByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the record's URL and returns status and headers only, since a delete
        /// response body is not read.
        /// </summary>
        public ApiResponse<Object> DeleteCourseTranscriptByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected with an ApiException carrying 400 before any request is built;
            // an empty string passes this check and goes into the path as is.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            // The {id} placeholder pairs with the "id" key added to pathParams below; renaming one
            // without the other breaks the URL.
            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults so headers added for this one request, such as Accept
            // or If-Match, do not leak into Configuration.DefaultHeader for later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE carries no body, so postBody stays null and formParams and fileParams stay
            // empty.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Only application/json is offered; when SelectHeaderAccept returns null, no Accept
            // header is added.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given; a null ifMatch leaves the header off
            // entirely.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization value set just above uses the indexer, so it replaces any
            // Authorization copied from the defaults, while an empty or null AccessToken leaves a
            // default one untouched; the call blocks until the response arrives.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum yields the numeric code, for example NoContent
            // becomes 204 and NotFound becomes 404.
            int statusCode = (int)response.StatusCode;

            // Runs only after the response is in hand; a non-null exception from the factory is
            // thrown, otherwise the response is returned whatever its status code.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response; the async form
                // passes this same sync name.
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // Data is null for a delete; each response header value is flattened to a string with
            // ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the same DELETE as the sync form; because the method is async, an ApiException
        /// for a null id is stored on the returned Task rather than thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            var path = "/ralvobex/courseTranscripts/{id}";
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
            // Same optional If-Match rule as the sync form: nothing is sent for a null ifMatch.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits CallApiAsync instead of blocking; the awaited result is cast and read exactly
            // as in the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync operation name, so factory output cannot tell the two forms
                // apart.
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // Like the sync delete, returns status and flattened headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from DeletesCourseTranscriptsWithHttpInfo, dropping
        /// status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of DeletesCourseTranscripts; awaits the WithHttpInfo call and keeps only
        /// Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed for course transcripts; every argument is optional and none is
        /// checked, so calling with no arguments sends a bare GET to the deletes path.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/courseTranscripts/deletes";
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

            // Each filter is added only when non-null. Example: offset 0 and limit 25 with the
            // rest null yield exactly two query pairs, offset and limit; a zero offset is still
            // sent because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are passed as given; nothing here checks that
            // minChangeVersion is not above maxChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a request header, not in the query string, and is
            // omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body; query pairs and headers built above carry all the filters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the response before deserialization, so an exception raised
                // here means no body is read.
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The response body is deserialized into a list of
            // TrackedChangesRalvoBexCourseTranscriptDelete and cast; status and flattened headers
            // are kept beside it.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseTranscriptDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesCourseTranscriptsWithHttpInfo; builds the identical request and
        /// differs only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseTranscripts/deletes";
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

            // Same null-skipping rule as the sync form: only supplied paging and version values
            // become query pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier again goes in a header and is skipped when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same GET the sync form sends.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the sync name DeletesCourseTranscripts for the factory.
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the same list type as the sync form.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseTranscriptDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// Returns only the list of records from GetCourseTranscriptsWithHttpInfo.
        /// </summary>
        public List<RalvoBexCourseTranscript> GetCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return GetCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, studentUniqueId, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of GetCourseTranscripts; awaits the WithHttpInfo call and keeps only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexCourseTranscript>> GetCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, studentUniqueId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the collection; besides paging and change-version bounds it filters by
        /// courseCode, educationOrganizationId, studentUniqueId and id, none of them required.
        /// </summary>
        public ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            // Collection path without a placeholder, shared with PostCourseTranscript but sent
            // here with GET.
            var path = "/ralvobex/courseTranscripts";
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

            // Paging and version values follow the same rule as the feed methods: sent only when
            // non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each record filter is sent only when non-null; here id is a query filter, unlike
            // GetCourseTranscriptsById where it fills a path segment.
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            // educationOrganizationId is an int? handed to ParameterToKeyValuePairs as is; its
            // text form comes from the ApiClient, not from this method.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier is a header here as in the other GET methods.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with all filters in the query string and no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this call as GetCourseTranscripts.
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of RalvoBexCourseTranscript; status and
            // flattened headers travel with it.
            return new ApiResponse<List<RalvoBexCourseTranscript>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseTranscript>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// Async twin of GetCourseTranscriptsWithHttpInfo with the same ten optional arguments and
        /// the same request.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseTranscripts";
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

            // Same null-skipping rule for paging and version values as the sync form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Record filters are added only when non-null, exactly as in the sync form.
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same collection GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync name to the factory.
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the same list type as the sync form.
            return new ApiResponse<List<RalvoBexCourseTranscript>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseTranscript>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// Returns only the single record from GetCourseTranscriptsByIdWithHttpInfo.
        /// </summary>
        public RalvoBexCourseTranscript GetCourseTranscriptsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetCourseTranscriptsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of GetCourseTranscriptsById; awaits the WithHttpInfo call and keeps only
        /// Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetCourseTranscriptsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one record by id, optionally sending If-None-Match and Snapshot-Identifier
        /// headers.
        /// </summary>
        public ApiResponse<RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id throws ApiException 400 before any request; an empty string is not caught
            // here.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            var path = "/ralvobex/courseTranscripts/{id}";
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

            // The id fills the {id} segment; the two optional headers below are added only when
            // non-null.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given; the status code in the returned ApiResponse
            // shows how the server answered it.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this call as GetCourseTranscriptsById.
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single RalvoBexCourseTranscript, not a list, together with status
            // and flattened headers.
            return new ApiResponse<RalvoBexCourseTranscript>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseTranscript)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// Async twin of GetCourseTranscriptsByIdWithHttpInfo; a null id faults the returned Task
        /// with the same ApiException.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            var path = "/ralvobex/courseTranscripts/{id}";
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

            // Fills {id} and adds the optional headers just as the sync form does.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same single-record GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync name to the factory.
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a single record as in the sync form.
            return new ApiResponse<RalvoBexCourseTranscript>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseTranscript)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// Returns only the list of key-change entries from
        /// KeyChangesCourseTranscriptsWithHttpInfo.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of KeyChangesCourseTranscripts; awaits the WithHttpInfo call and keeps only
        /// Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the key-changes feed; it takes the same optional paging, version and snapshot
        /// arguments as the deletes feed, and none is checked.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed keyChanges path; pathParams stays empty.
            var path = "/ralvobex/courseTranscripts/keyChanges";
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

            // Only non-null values become query pairs, so omitted paging or version bounds are
            // left off the URL.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header and is omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this call as KeyChangesCourseTranscripts.
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of
            // TrackedChangesRalvoBexCourseTranscriptKeyChange alongside status and flattened
            // headers.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesCourseTranscriptsWithHttpInfo; same request, awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseTranscripts/keyChanges";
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

            // Same null-skipping rule as the sync form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same key-changes GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync name to the factory.
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the same key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// Discards the ApiResponse; failure shows only as an exception.
        /// </summary>
        public void PostCourseTranscript(RalvoBexCourseTranscript courseTranscript)
        {
            PostCourseTranscriptWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// Async form of PostCourseTranscript; awaiting it raises the same exceptions.
        /// </summary>
        public async System.Threading.Tasks.Task PostCourseTranscriptAsync(RalvoBexCourseTranscript courseTranscript)
        {
            await PostCourseTranscriptAsyncWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// Creates a record by POSTing the model to the collection path; the body is required and
        /// nothing else is sent.
        /// </summary>
        public ApiResponse<Object> PostCourseTranscriptWithHttpInfo(RalvoBexCourseTranscript courseTranscript)
        {
            // A null courseTranscript throws ApiException 400 before anything is serialized.
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            var path = "/ralvobex/courseTranscripts";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is set just below to the serialized model.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is turned into the request body by ApiClient.Serialize, matching the
            // application/json content type chosen above.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody = courseTranscript; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path with the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this call as PostCourseTranscript.
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Data is null; any headers the server returns, such as a location or version header,
            // stay reachable through the header dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostCourseTranscriptWithHttpInfo; a null model faults the returned Task
        /// with ApiException 400.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseTranscriptAsyncWithHttpInfo(RalvoBexCourseTranscript courseTranscript)
        {
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            var path = "/ralvobex/courseTranscripts";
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

            // Serializes the model exactly as the sync form does.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody = courseTranscript; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync name to the factory.
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Returns status and flattened headers with null Data, as the sync form does.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Discards the ApiResponse; failure shows only as an exception.
        /// </summary>
        public void PutCourseTranscript(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            PutCourseTranscriptWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// Async form of PutCourseTranscript; awaiting it raises the same exceptions.
        /// </summary>
        public async System.Threading.Tasks.Task PutCourseTranscriptAsync(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            await PutCourseTranscriptAsyncWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// Replaces the record at id with the given model. Both are required and id is checked
        /// first, so with both null the ApiException message names id.
        /// </summary>
        public ApiResponse<Object> PutCourseTranscriptWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");
            // Reached only when id is non-null; a null model is rejected before any header or body
            // work.
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            var path = "/ralvobex/courseTranscripts/{id}";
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

            // The id fills {id} in the path, then the model is serialized as the body.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody = courseTranscript; // byte array
            // If-Match is added after the body and only when non-null; leaving it null sends the
            // PUT without that header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the record's URL with the serialized body and the headers built above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this call as PutCourseTranscript.
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Data is null; only status and flattened headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutCourseTranscriptWithHttpInfo; argument failures fault the returned Task
        /// instead of throwing at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseTranscriptAsyncWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            var path = "/ralvobex/courseTranscripts/{id}";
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

            // Fills {id} and serializes the model in the same order as the sync form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody = courseTranscript; // byte array
            // Same optional If-Match rule: skipped when null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the same PUT.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the sync name to the factory.
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Returns status and flattened headers with null Data, matching the sync form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
