/*
 * Sends HTTP requests for the /ralvobex/sessions endpoints and turns the replies into typed
 * results: listing, fetching one by id, creating, replacing, deleting, and reading the deletes and
 * keyChanges feeds. The plain forms call the WithHttpInfo form of the same mode, sync or async,
 * and keep only its Data or nothing. Each WithHttpInfo method rejects missing required arguments,
 * copies the default headers, adds Accept, path, query and header values and a Bearer token, sends
 * through Configuration.ApiClient, lets ExceptionFactory decide whether to throw, and then wraps
 * status, headers and the deserialized body. All of them read the one Configuration instance, so
 * changes to its headers, token or client reach every later call.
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
    /// Client for the sessions endpoints (/ralvobex/sessions). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class SessionsApi : ISessionsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that holds only the given base path, so this instance does
        /// not share headers or token with Configuration.Default.
        /// </summary>
        public SessionsApi(String basePath)
        {
            // A new object here means AddDefaultHeader on this instance changes this Configuration
            // only.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's lambda, which returns null for every response, with
            // the library's default factory. Error responses are then handled by that factory
            // rather than being returned as data.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, this instance uses the shared Configuration.Default.
        /// Header or token changes made through it are then seen by every other client built the
        /// same way.
        /// </summary>
        public SessionsApi(Configuration configuration = null)
        {
            // The null-coalescing operator makes the shared default the fallback whenever the
            // caller passes null explicitly.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL actually held by the REST client inside ApiClient. This can differ
        /// from a BasePath set on Configuration if the client was built elsewhere.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property at call time, so assigning a new Configuration
        /// affects calls that start afterwards.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a factory that never produces an exception. Both constructors overwrite it, so
        /// it only matters for code that reads the field before a constructor body runs.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each operation passes its own name and the raw response to this delegate after the
        /// request has been sent. A non-null result is thrown in place of returning the
        /// ApiResponse.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed. Because every operation reads this
                // getter after the HTTP call, a combined delegate makes each call throw
                // InvalidOperationException once the request has already gone out.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted. Every operation checks for null and then skips error mapping, so
            // any status code comes back inside an ApiResponse.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the live Configuration.DefaultHeader dictionary in a read-only view rather than
        /// copying it. Headers added later through AddDefaultHeader show up in a view obtained
        /// earlier.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Delegates to Configuration, which may be the shared Configuration.Default, so the header
        /// can reach other clients using that same object.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Runs the delete and discards the ApiResponse. Failures reach the caller only as
        /// exceptions from the argument check or from ExceptionFactory.
        /// </summary>
        public void DeletesessionById(string id, string ifMatch = null)
        {
            DeletesessionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result, so exceptions surface when this
        /// task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeletesessionByIdAsync(string id, string ifMatch = null)
        {
            await DeletesessionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/sessions/{id}. It returns the status and headers with a null
        /// Data, since no response body is deserialized for this call.
        /// </summary>
        public ApiResponse<Object> DeletesessionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejected before any request is built. The 400 is a status chosen by the client, not
            // one received from the server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeletesessionById");

            // The {id} placeholder is filled by ApiClient from pathParams using the key "id" added
            // below; the two names have to match.
            var path = "/ralvobex/sessions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so the additions below never change
            // Configuration.DefaultHeader. Dictionary.Add on this copy throws if a default header
            // already uses Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Chosen from a single JSON option and passed to CallApi even though this DELETE has
            // no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // A null selection leaves the Accept header out entirely rather than sending an empty
            // value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id before ApiClient places it into the path template.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, so without it the request carries no
            // precondition on the stored version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request goes out here. Everything before this line only prepares data, so
            // argument errors never reach the network.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the status enum gives the numeric code, for example 204 or 404, which is
            // stored in the ApiResponse.
            int statusCode = (int)response.StatusCode;

            // Read through the property, so a null factory skips error mapping and a multicast one
            // throws here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesessionById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, because
            // each name becomes a single key.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous DeletesessionByIdWithHttpInfo, with the same checks and
        /// header handling; only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletesessionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This check runs before the first await, but because the method is async the
            // exception is carried by the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->DeletesessionById");

            var path = "/ralvobex/sessions/{id}";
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

            // CallApiAsync returns an object that is cast to IRestResponse, as in the synchronous
            // path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed matches the synchronous variant, so a factory cannot
                // tell sync and async calls apart.
                Exception exception = ExceptionFactory("DeletesessionById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of delete records from the /deletes feed and drops
        /// the status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexSessionDelete> DeletesSessions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/sessions/deletes with paging and change-version filters. It has
        /// no required arguments, so there is no validation step.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/sessions/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the default headers, as in every other operation here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when non-null. With offset 0 and limit 25 and nothing
            // else, only those two contribute pairs, in this order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min and max change versions are sent separately, so either bound may be given
            // alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is still sent because only null is skipped; passing false differs from
            // leaving the argument out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header rather than a query parameter. Dictionary.Add throws if the default
            // headers already contain this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is synchronous and blocks until CallApi returns.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Error mapping runs before deserialization, so a thrown exception prevents any
            // attempt to read an error body as a list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize returns an object that is cast to the list type; the cast
            // throws if it yields some other type.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSessionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// Async twin of the synchronous DeletesSessionsWithHttpInfo, with the same parameters in
        /// the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sessions/deletes";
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

            // The query pairs are built in the same order as in the synchronous version.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step; everything before it runs synchronously on the caller's
            // thread.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSessions", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the await and after error mapping, as in the
            // synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSessionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionDelete>)));
        }

        /// <summary>
        /// Queries sessions and returns only the deserialized list, without status or headers.
        /// </summary>
        public List<RalvoBexSession> GetSessions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null)
        {
            return GetSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, schoolId, schoolYear, sessionName, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSession>> GetSessionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, schoolId, schoolYear, sessionName, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/sessions with paging, change-version and field filters. Every
        /// filter is optional and left out of the query when null.
        /// </summary>
        public ApiResponse<List<RalvoBexSession>> GetSessionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null)
        {

            // The same path as Postsession; the HTTP method alone separates listing from creating.
            var path = "/ralvobex/sessions";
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

            // Paging arguments come first, then the filters. The position of each argument in the
            // signature matters to positional callers, not to the query.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // schoolId and schoolYear are nullable ints, so 0 is sent as a real value, not treated
            // as absent.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // An empty string is not null and is still sent as a sessionName filter.
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            // Here id is a query filter, unlike GetSessionsById where it is a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier travels in a header, so it is not part of the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; httpContentType is still passed along.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // Data is whatever Deserialize yields for the response body, cast to the list type.
            return new ApiResponse<List<RalvoBexSession>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSession>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSession>)));
        }

        /// <summary>
        /// Async twin of the synchronous GetSessionsWithHttpInfo, with the same ten optional
        /// parameters.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sessions";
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

            // The query pairs are built in the same order as in the synchronous version.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step in the method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSessions", response);
                if (exception != null) throw exception;
            }

            // Wrapping follows the synchronous form: status code, a header dictionary, then the
            // deserialized list.
            return new ApiResponse<List<RalvoBexSession>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSession>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSession>)));
        }

        /// <summary>
        /// Fetches one session by id and returns only the deserialized model.
        /// </summary>
        public RalvoBexSession GetSessionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetSessionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSession> GetSessionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetSessionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/sessions/{id}, with optional conditional and snapshot headers.
        /// </summary>
        public ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected before the request is built. An empty string passes this
            // check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            // The same template as delete and put; the "id" path parameter below fills it.
            var path = "/ralvobex/sessions/{id}";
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

            // The single path value for the {id} placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when supplied. The result is still passed to Deserialize
            // whatever status comes back, unless ExceptionFactory throws first.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers go into the same copied dictionary, so neither may already
            // appear in the default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body, sent synchronously.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialize yields the single model, and the cast requires it to be a
            // RalvoBexSession or null.
            return new ApiResponse<RalvoBexSession>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSession)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// Async twin of the synchronous GetSessionsByIdWithHttpInfo, with the same argument check
        /// and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->GetSessionsById");

            var path = "/ralvobex/sessions/{id}";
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

            // The path value is set exactly as in the synchronous form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step in the method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSessionsById", response);
                if (exception != null) throw exception;
            }

            // The result is built exactly as in the synchronous form.
            return new ApiResponse<RalvoBexSession>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSession)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSession)));
        }

        /// <summary>
        /// Returns only the deserialized list of key-change records from the keyChanges feed.
        /// </summary>
        public List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesSessionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesSessionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/sessions/keyChanges. Its parameters match the deletes feed, but
        /// it deserializes into key-change records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path, so no path parameters are needed.
            var path = "/ralvobex/sessions/keyChanges";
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

            // As in the other feeds, each paging or version filter is added only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is synchronous and blocks until CallApi returns.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // The list type here differs from the deletes feed, so the two feeds cannot share a
            // deserialization target.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSessionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// Async twin of the synchronous KeyChangesSessionsWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sessions/keyChanges";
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

            // The only awaited step in the method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSessions", response);
                if (exception != null) throw exception;
            }

            // The result is built exactly as in the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSessionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSessionKeyChange>)));
        }

        /// <summary>
        /// Creates a session and discards the ApiResponse, so the caller gets no status or headers
        /// back.
        /// </summary>
        public void Postsession(RalvoBexSession session)
        {
            PostsessionWithHttpInfo(session);
        }

        /// <summary>
        /// Awaits the async form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostsessionAsync(RalvoBexSession session)
        {
            await PostsessionAsyncWithHttpInfo(session);
        }

        /// <summary>
        /// Sends POST to /ralvobex/sessions with the session serialized as the body. Data in the
        /// result is always null.
        /// </summary>
        public ApiResponse<Object> PostsessionWithHttpInfo(RalvoBexSession session)
        {
            // A null model is rejected before serialization, so ApiClient.Serialize never receives
            // null from this method.
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->Postsession");

            // The same path as GetSessions, used here with POST.
            var path = "/ralvobex/sessions";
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

            // The model is converted by ApiClient.Serialize, and that serialized form is what
            // CallApi sends as the body.
            if (session != null && session.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody = session; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carrying the serialized body and the JSON content type chosen above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postsession", response);
                if (exception != null) throw exception;
            }

            // No response body is read. Only the status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous PostsessionWithHttpInfo, with the same null check and
        /// serialization.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostsessionAsyncWithHttpInfo(RalvoBexSession session)
        {
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->Postsession");

            var path = "/ralvobex/sessions";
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

            // The body is serialized before the await, so serialization errors surface before any
            // request is sent.
            if (session != null && session.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody = session; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step in the method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postsession", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous form, Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the session at the given id and discards the ApiResponse.
        /// </summary>
        public void Putsession(string id, RalvoBexSession session, string ifMatch = null)
        {
            PutsessionWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// Awaits the async form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutsessionAsync(string id, RalvoBexSession session, string ifMatch = null)
        {
            await PutsessionAsyncWithHttpInfo(id, session, ifMatch);
        }

        /// <summary>
        /// Sends PUT to /ralvobex/sessions/{id} with the serialized session as the body and an
        /// optional If-Match precondition.
        /// </summary>
        public ApiResponse<Object> PutsessionWithHttpInfo(string id, RalvoBexSession session, string ifMatch = null)
        {
            // id is checked first, so when both arguments are null the message names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->Putsession");
            // The body model is required as well as the id.
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->Putsession");

            // The same template as get-by-id and delete.
            var path = "/ralvobex/sessions/{id}";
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

            // The path value is set before the body is serialized. The order does not matter,
            // since all parts are sent together in one CallApi call.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialized through ApiClient in the same way as in Postsession.
            if (session != null && session.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody = session; // byte array
            // If-Match is added after the body. It still lands in the same header copy and would
            // collide with a default If-Match header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying the body, the path value and any If-Match header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putsession", response);
                if (exception != null) throw exception;
            }

            // Data is null, since no body is deserialized for a PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous PutsessionWithHttpInfo, with the same checks in the same
        /// order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutsessionAsyncWithHttpInfo(string id, RalvoBexSession session, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SessionsApi->Putsession");
            if (session == null)
                throw new ApiException(400, "Missing required parameter 'session' when calling SessionsApi->Putsession");

            var path = "/ralvobex/sessions/{id}";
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

            // The path value is set before the body, as in the synchronous form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (session != null && session.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(session); // http body (model) parameter
            else
                postBody = session; // byte array
            // Added only when supplied, exactly as in the synchronous version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only awaited step in the method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putsession", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned, mirroring the synchronous form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
