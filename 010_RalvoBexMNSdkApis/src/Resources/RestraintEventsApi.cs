/*
 * Wraps the restraint-event REST resource: delete by id, list deletions, list with filters, fetch
 * by id, list key changes, create and update. Each plain or async-plain method only forwards to
 * its WithHttpInfo twin. That twin checks required arguments, then builds fresh path, query,
 * header, form and file collections from the shared Configuration. It adds the bearer token and
 * sends through Configuration.ApiClient. It then lets ExceptionFactory turn the raw response into
 * an exception, and finally wraps the status code, response headers and any deserialized body in
 * an ApiResponse. Between calls the instance holds only Configuration and the exception factory;
 * request data lives in locals.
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
    /// Client for the restraintEvents endpoints (/ralvobex/restraintEvents). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class RestraintEventsApi : IRestraintEventsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a brand-new Configuration whose only explicit setting is BasePath, so this
        /// instance shares no headers or token with Configuration.Default or with other API
        /// objects. Any other settings are whatever the Configuration initializer provides.
        /// </summary>
        public RestraintEventsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's lambda, which returns null for every response, with
            // the library default. Whether a response becomes an exception is therefore decided by
            // Configuration.DefaultExceptionFactory unless the caller sets ExceptionFactory again.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to Configuration.Default. A supplied object is stored by
        /// reference, not copied, so later changes to its token or default headers apply to the
        /// next request this instance builds.
        /// </summary>
        public RestraintEventsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from
        /// Configuration.BasePath. It reports the address the HTTP client will actually use.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Settable at any time. Every request method reads this property again at each step, so a
        /// replacement takes effect on the next call rather than being cached at construction.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a lambda that returns null for any response, which never raises. Both
        /// constructors overwrite it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The setter accepts anything, including null or a multicast delegate, and the check
        /// happens only on read. Inside each request method the getter is first read after the
        /// response has arrived. A multicast value therefore raises InvalidOperationException only
        /// once a request has already been sent. Assigning null makes every request method skip the
        /// exception step entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every target but hand back only the last result,
                // so the getter refuses any invocation list longer than one.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper over the configuration's own dictionary, not a snapshot.
        /// Callers cannot add entries through it, but headers added later through AddDefaultHeader
        /// show up in the same wrapper.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the shared Configuration, so the header reaches every later request from
        /// this instance and from any other API object holding the same Configuration. Each request
        /// copies these defaults into its own header dictionary when it is built.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Throws away the ApiResponse. Success is silent, and failure shows up only as an
        /// exception from argument checks, the transport or the exception factory.
        /// </summary>
        public void DeleteRestraintEventById(string id, string ifMatch = null)
        {
            DeleteRestraintEventByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and drops its result, so the returned Task
        /// completes once the response has been checked.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteRestraintEventByIdAsync(string id, string ifMatch = null)
        {
            await DeleteRestraintEventByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends a DELETE to the item path. The response body is never read, and the returned
        /// ApiResponse carries only the status code and headers, with Data left null.
        /// </summary>
        public ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected before any network traffic. The 400 status is set locally and
            // no server replied. An empty string passes this check and is sent as-is.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

            // The {id} token in the template pairs with the "id" key added to pathParams below,
            // and ApiClient receives both.
            var path = "/ralvobex/restraintEvents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a per-call dictionary so headers added here
            // never leak into Configuration. Because Add is used below, a default that already
            // holds Accept or If-Match makes Add throw ArgumentException. Authorization is
            // assigned by indexer and simply overwrites a default.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Chosen even though this request has no body, because CallApi always takes a content
            // type argument.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // A null result leaves Accept out of the request entirely instead of sending an empty
            // header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies a value. Under HTTP semantics If-Match asks the
            // server to act only when the resource still matches that entity tag. Null means an
            // unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By this point Authorization holds "Bearer " plus the token whenever
            // Configuration.AccessToken is non-empty. A null or empty token adds nothing, and only
            // a default Authorization header, if any, is sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its numeric value, for example NoContent becomes
            // 204, for the ApiResponse and for callers comparing codes.
            int statusCode = (int)response.StatusCode;

            // Reading the property here runs the multicast check, after the DELETE has already
            // reached the server.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory tailor its message. A null return means the
                // response is accepted and the method continues.
                Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. Values
            // are turned into strings with ToString, and the data slot is fixed at null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same steps in the same order as the synchronous version. Everything up to the awaited
        /// CallApiAsync runs on the caller's thread, so argument exceptions surface before the
        /// first await resumes.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Same local 400 rejection as the synchronous form, raised before any request is
            // built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->DeleteRestraintEventById");

            var path = "/ralvobex/restraintEvents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults, with the same duplicate-key rule as the synchronous
            // version: Add throws on an existing Accept or If-Match key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when supplied, so a null value gives an unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Only the network round trip is awaited. The response is cast to IRestResponse
            // exactly as in the synchronous path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory is read after the awaited response, so a multicast value fails here with
            // the DELETE already sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteRestraintEventById", response);
                if (exception != null) throw exception;
            }

            // The result has no body data. Header names must be unique or ToDictionary throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list and drops status and headers. Use the WithHttpInfo
        /// form when those are needed.
        /// </summary>
        public List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The parentheses make sure the Task is awaited before Data is read.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists deletion records with a GET and has no required arguments. Every filter is
        /// optional and is sent only when non-null.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/restraintEvents/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Add fails if the defaults already contain Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The test is for null, not for zero. offset 0 with limit 100 still sends both pairs,
            // "offset" then "limit", in the order of these lines. Only arguments left at their
            // null default are omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is still sent because only null is skipped, so totalCount=false and leaving it
            // out are distinct requests.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the paging and version filters, the snapshot value goes in a request header,
            // not the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body. The query pairs and headers built above are the whole
            // request.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Runs the exception step before any deserialization, so a rejected response never
            // reaches Deserialize.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialize receives the target list type and its object result is cast back. The
            // cast adds no conversion.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
        }

        /// <summary>
        /// Async twin with the same filters, the same null-only omission rule and the same header
        /// placement.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/restraintEvents/deletes";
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

            // As in the synchronous form, zero or false values are sent and only nulls are
            // dropped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header in every overload of this operation.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the GET. Everything after this line runs only once the response is available.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // Builds the typed ApiResponse from the awaited response, with headers keyed by name.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventDelete>)));
        }

        /// <summary>
        /// Plain form of the filtered listing. It passes all thirteen arguments through
        /// positionally, so the order must match the WithHttpInfo signature exactly.
        /// </summary>
        public List<RalvoBexRestraintEvent> GetRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null)
        {
            return GetRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, code, schoolId, studentUniqueId, eventDuration, eventDate, id, constantRestraintTimeRangeDescriptor, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async plain form. It unwraps Data only after the awaited call completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, code, schoolId, studentUniqueId, eventDuration, eventDate, id, constantRestraintTimeRangeDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Filtered listing of restraint events with no required arguments. Each non-null argument
        /// becomes one query filter, except snapshotIdentifier, which becomes a header.
        /// </summary>
        public ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null)
        {

            // Same path that PostRestraintEvent uses; only the HTTP method differs.
            var path = "/ralvobex/restraintEvents";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults. Add fails if Accept or Snapshot-Identifier already
            // exists among them.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query order follows these lines. With offset 25, limit 25 and schoolId 255901 and
            // everything else null, the pairs are offset, limit, schoolId in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are skipped only when null. An empty string passes the check and is
            // still handed to ApiClient.
            if (code != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "code", code)); // query parameter
            // A nullable int, so school 0 is still sent as a filter.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // A double filter; how it is written into the query string is left to
            // ApiClient.ParameterToKeyValuePairs.
            if (eventDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            // Text formatting of the date is decided by ApiClient, not here.
            if (eventDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            // Here id is an ordinary query filter, not a path segment as in
            // GetRestraintEventsById.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (constantRestraintTimeRangeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "constantRestraintTimeRangeDescriptor", constantRestraintTimeRangeDescriptor)); // query parameter
            // Goes into the header dictionary with Add, so a default header of the same name makes
            // it throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body. Every filter travels in the query string or headers built
            // above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory sees the raw response before anything is deserialized.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of restraint events; the cast restores the static
            // type from Deserialize's object result.
            return new ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRestraintEvent>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
        }

        /// <summary>
        /// Async twin of the filtered listing, with identical parameter order and the same
        /// null-only omission rule.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? schoolId = null, string studentUniqueId = null, double? eventDuration = null, DateTime? eventDate = null, string id = null, string constantRestraintTimeRangeDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/restraintEvents";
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

            // Zero and false values are still sent; only nulls are dropped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (code != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "code", code)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (eventDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            if (eventDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (constantRestraintTimeRangeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "constantRestraintTimeRangeDescriptor", constantRestraintTimeRangeDescriptor)); // query parameter
            // The snapshot header is attached in the same way as in the synchronous version.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited GET. Code before it runs synchronously on the caller's thread.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // The typed result is built once the awaited response is available.
            return new ApiResponse<List<RalvoBexRestraintEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRestraintEvent>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRestraintEvent>)));
        }

        /// <summary>
        /// Returns only the single deserialized event.
        /// </summary>
        public RalvoBexRestraintEvent GetRestraintEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetRestraintEventsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the full response, then reads Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetRestraintEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one event by its id through the {id} path segment, optionally conditional on
        /// If-None-Match and tied to a snapshot header.
        /// </summary>
        public ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id stops the call locally with a 400 ApiException, before any request is
            // built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

            // Same template as delete and update. The GET method is what sets this call apart from
            // them.
            var path = "/ralvobex/restraintEvents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Header copy. Add throws if the defaults already hold Accept, If-None-Match or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the {id} segment. Unlike the listing's id filter, it is required here.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP semantics If-None-Match asks the server to send the resource only if its
            // entity tag differs from this value. It is attached only when supplied.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional snapshot header, added with Add like the other optional headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body and one path parameter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Any exception from the factory is thrown before the body is deserialized.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetRestraintEventsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single event rather than a list.
            return new ApiResponse<RalvoBexRestraintEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRestraintEvent)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
        }

        /// <summary>
        /// Async twin. It has the same required id check and the same optional conditional and
        /// snapshot headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Raised synchronously before the first await, so the returned Task is never created
            // for a null id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->GetRestraintEventsById");

            var path = "/ralvobex/restraintEvents/{id}";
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

            // The id is converted with ParameterToString before going into the path dictionary.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step. Headers and path were fully built before it.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetRestraintEventsById", response);
                if (exception != null) throw exception;
            }

            // Wraps the single deserialized event with status and headers.
            return new ApiResponse<RalvoBexRestraintEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRestraintEvent)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRestraintEvent)));
        }

        /// <summary>
        /// Returns only the list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesRestraintEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the full response, then unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesRestraintEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists key-change records with a GET. The paging, change-version and count options match
        /// the deletions listing exactly.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path; pathParams stays empty.
            var path = "/ralvobex/restraintEvents/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, with the same duplicate-key rule for Accept and
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging or version value is sent only when non-null. offset 0 and limit 0 are
            // both sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent because only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot value goes in a header, not the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
        }

        /// <summary>
        /// Async twin with identical filters and header handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/restraintEvents/keyChanges";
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

            // The same null-only rule as the synchronous form applies to every filter below.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited GET; the exception step follows once it returns.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesRestraintEvents", response);
                if (exception != null) throw exception;
            }

            // The typed key-change result is built from the awaited response.
            return new ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRestraintEventKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRestraintEventKeyChange>)));
        }

        /// <summary>
        /// Creates an event. The ApiResponse is discarded, so only exceptions signal failure.
        /// </summary>
        public void PostRestraintEvent(RalvoBexRestraintEvent restraintEvent)
        {
            PostRestraintEventWithHttpInfo(restraintEvent);
        }

        /// <summary>
        /// Awaits creation and drops the response.
        /// </summary>
        public async System.Threading.Tasks.Task PostRestraintEventAsync(RalvoBexRestraintEvent restraintEvent)
        {
            await PostRestraintEventAsyncWithHttpInfo(restraintEvent);
        }

        /// <summary>
        /// Sends a POST with the serialized event as the body. The response body is not read, and
        /// Data is null.
        /// </summary>
        public ApiResponse<Object> PostRestraintEventWithHttpInfo(RalvoBexRestraintEvent restraintEvent)
        {
            // A null model is rejected locally with a 400 before serialization or sending.
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

            // Same path as the filtered listing; the POST method turns it into a create.
            var path = "/ralvobex/restraintEvents";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Add throws if Accept already exists among the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The JSON content type is what describes the serialized body to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The body is produced by ApiClient.Serialize before the Authorization header is set.
            // A serialization failure therefore stops the call before anything is sent.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody = restraintEvent; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A POST carrying the serialized body and no path or query parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory alone decides whether the create response becomes an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; the caller gets status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of create. Validation and serialization run synchronously before the first
        /// await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo(RalvoBexRestraintEvent restraintEvent)
        {
            // Raised before the first await, so a null model never produces a request.
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PostRestraintEvent");

            var path = "/ralvobex/restraintEvents";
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

            // Serialization happens on the calling thread before the network step.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody = restraintEvent; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the event at the given id. Discards the ApiResponse.
        /// </summary>
        public void PutRestraintEvent(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            PutRestraintEventWithHttpInfo(id, restraintEvent, ifMatch);
        }

        /// <summary>
        /// Awaits the replacement and drops the response.
        /// </summary>
        public async System.Threading.Tasks.Task PutRestraintEventAsync(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            await PutRestraintEventAsyncWithHttpInfo(id, restraintEvent, ifMatch);
        }

        /// <summary>
        /// Sends a PUT of the serialized event to the item path. If-Match is optional and Data is
        /// always null in the result.
        /// </summary>
        public ApiResponse<Object> PutRestraintEventWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            // The id is checked first, so when both id and model are null the exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");
            // The model check comes second and is also a local 400 raised before any request.
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

            // Same template as get-by-id and delete; the PUT method sets this call apart from
            // them.
            var path = "/ralvobex/restraintEvents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Add throws if the defaults already contain Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path segment is filled before the body, but order among these steps does not
            // affect the request. Each goes into its own collection.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized through ApiClient, as in the create call.
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody = restraintEvent; // byte array
            // Under HTTP semantics If-Match makes the replacement conditional on the server's
            // current entity tag. Null sends an unconditional PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A PUT with one path parameter, the serialized body and no query parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The exception step runs once the PUT response is in hand.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // The result has status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the update, with the same argument order and the same check order, id
        /// before model.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null)
        {
            // Raised synchronously before the first await.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling RestraintEventsApi->PutRestraintEvent");
            // Second local check; the model must be present too.
            if (restraintEvent == null)
                throw new ApiException(400, "Missing required parameter 'restraintEvent' when calling RestraintEventsApi->PutRestraintEvent");

            var path = "/ralvobex/restraintEvents/{id}";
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

            // The id fills the {id} segment before the body is serialized.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (restraintEvent != null && restraintEvent.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(restraintEvent); // http body (model) parameter
            else
                postBody = restraintEvent; // byte array
            // If-Match is added only when supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step of the update.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory is read after the awaited response, so a multicast value fails only once
            // the PUT has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutRestraintEvent", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers, with Data left null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
