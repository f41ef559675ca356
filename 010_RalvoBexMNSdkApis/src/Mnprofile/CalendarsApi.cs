/*
 * Wraps the calendars HTTP resource in typed methods for list, fetch by id, create, replace,
 * delete, and the deletes and keyChanges feeds. Every operation has four entry points: the plain
 * sync and async methods only forward to their WithHttpInfo counterparts and keep the Data part.
 * Each WithHttpInfo method builds fresh parameter collections, validates required arguments, and
 * copies the configuration's default headers. It then adds Accept, the operation's own parameters
 * and a bearer token before handing everything to Configuration.ApiClient. The shared
 * ExceptionFactory then decides from the raw response whether to throw, and only after that is the
 * body deserialized or dropped.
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
    /// Client for the calendars endpoints (/ralvobex/calendars). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class CalendarsApi : ICalendarsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a client that owns a new Configuration whose only explicitly set member is the
        /// base path, so default headers or tokens added to it do not touch any other Configuration
        /// instance.
        /// </summary>
        public CalendarsApi(String basePath)
        {
            // Only BasePath is assigned here; every other Configuration member keeps whatever
            // value the Configuration type gives a new instance.
            this.Configuration = new Configuration { BasePath = basePath };
            // Assigned through the property setter, this replaces the field initializer's lambda
            // that always returns null, so by default responses are checked by the library's
            // DefaultExceptionFactory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or an explicit null, the client uses Configuration.Default instead of
        /// building its own, so it works with whatever state that instance holds.
        /// </summary>
        public CalendarsApi(Configuration configuration = null)
        {
            // Example: new CalendarsApi() and new CalendarsApi(null) both use
            // Configuration.Default; new CalendarsApi(myConfig) uses myConfig, and later changes
            // to myConfig apply to this client's later calls.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL held by the underlying RestClient rather than reading
        /// Configuration.BasePath, so the result reflects what the REST client will actually call.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property again on each call, so assigning a new
        /// Configuration changes the target, headers and token of all later requests from this
        /// client.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer is a no-op factory that never produces an exception; both constructors
        /// overwrite it, so it only matters if the field is read before a constructor assignment
        /// runs.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Single hook that turns a raw response into an exception; each request method reads it
        /// once after the HTTP call and throws whatever non-null exception it returns.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers would yield only the last handler's
                // return value, so a multicast value is rejected on read. Example: assigning f + g
                // makes GetInvocationList() report 2 and each following API call fails here. A
                // null value passes unchecked.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // Null is a valid result; the request methods then skip error checking and return
                // the response whatever its status code.
                return _exceptionFactory;
            }
            // No validation on assignment: a multicast delegate is accepted here and is only
            // rejected by the getter on the next request.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over the configuration's header dictionary, not a snapshot, so
        /// later AddDefaultHeader calls are visible through a previously returned instance.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the existing dictionary; writes through the wrapper throw
            // NotSupportedException, while the underlying Configuration.DefaultHeader stays
            // writable.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds a header to the configuration object itself, so it is copied into every later
        /// request from this client and from any other client sharing the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends DELETE for one calendar and discards the ApiResponse; failures arrive only as
        /// exceptions from argument checks, the transport or the ExceptionFactory.
        /// </summary>
        public void DeletecalendarById(string id, string ifMatch = null)
        {
            DeletecalendarByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and drops its result; exceptions propagate through
        /// the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task DeletecalendarByIdAsync(string id, string ifMatch = null)
        {
            await DeletecalendarByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Builds and sends DELETE /ralvobex/calendars/{id}. A null id throws ApiException before
        /// anything is sent; an optional If-Match header is added only when ifMatch is non-null.
        /// The returned ApiResponse carries the status code and headers, and its Data is always
        /// null because the body is never deserialized.
        /// </summary>
        public ApiResponse<Object> DeletecalendarByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Client-side check: the 400 here is a local ApiException raised before any network
            // traffic, not a server response.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->DeletecalendarById");

            // The {id} placeholder is kept literally here; pathParams below supplies the value
            // that CallApi pairs with that name.
            var path = "/ralvobex/calendars/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers into a new dictionary keeps per-request additions such
            // as Accept or If-Match out of Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is still negotiated even though DELETE sends no body; it is simply
            // forwarded to CallApi with the other arguments.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Dictionary.Add requires the key to be absent, so this step assumes the copied
            // default headers contain no Accept entry; the Authorization header further down uses
            // the indexer instead and overwrites any default value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is converted through ParameterToString rather than used as is, so every
            // parameter passes through the same ApiClient formatting.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is the standard HTTP precondition header: with it, the server is asked to
            // act only when the resource's current entity tag matches the supplied value.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Before this call the Authorization header was set to "Bearer " plus the access
            // token, but only if the token is non-null and non-empty; with no token the request
            // goes out without it. The cast assumes CallApi returns an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The HttpStatusCode enum is cast to its numeric value, for example NoContent becomes
            // 204, which is what ApiResponse stores.
            int statusCode = (int)response.StatusCode;

            // The property getter runs here, so a multicast factory makes this line throw
            // InvalidOperationException after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name lets a shared factory build messages or choose behaviour per
                // operation; it matches the name used in the argument-check messages.
                Exception exception = ExceptionFactory("DeletecalendarById", response);
                if (exception != null) throw exception;
            }

            // Response headers become a name-to-string map; Enumerable.ToDictionary throws
            // ArgumentException if two headers share a name, since keys must be unique.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of DeletecalendarByIdWithHttpInfo with the same checks, headers and result;
        /// only the transport call is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletecalendarByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->DeletecalendarById");

            var path = "/ralvobex/calendars/{id}";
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

            // CallApiAsync is awaited, and the cast to IRestResponse is applied to the awaited
            // result.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletecalendarById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the deletes feed; status code and headers are
        /// discarded.
        /// </summary>
        public List<TrackedChangesRalvoBexCalendarDelete> DeletesCalendars(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesCalendarsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Await is parenthesized so that .Data is read from the completed ApiResponse rather than
        /// from the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarDelete>> DeletesCalendarsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesCalendarsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/calendars/deletes. No argument is required; each paging and
        /// change-version argument becomes a query pair only when non-null, and snapshotIdentifier
        /// travels as a header. The body is deserialized as a list of
        /// TrackedChangesRalvoBexCalendarDelete.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>> DeletesCalendarsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/calendars/deletes";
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

            // The checks test for null, not for default values, so offset 0 or totalCount false is
            // still sent, while an omitted argument leaves the server to apply its own default.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the filters above, the snapshot identifier is sent as a Snapshot-Identifier
            // request header and never appears in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // All query pairs are appended in argument order; for example offset 100 and limit 50
            // with the rest null yield exactly two pairs, offset then limit.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Only after the factory has had a chance to throw is the body deserialized, so a
            // failed status raised as an exception never reaches Deserialize.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCalendars", response);
                if (exception != null) throw exception;
            }

            // Deserialize receives the target type and its object result is cast to the list type;
            // a null result casts to null and becomes Data unchanged.
            return new ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCalendarDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCalendarDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesCalendarsWithHttpInfo, building the same query pairs and header
        /// before awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>>> DeletesCalendarsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/calendars/deletes";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCalendars", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCalendarDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCalendarDelete>)));
        }

        /// <summary>
        /// Returns the list of calendars matching the filters; only the Data of the full response
        /// is kept.
        /// </summary>
        public List<RalvoBexCalendar> GetCalendars(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return GetCalendarsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, calendarCode, schoolId, schoolYear, calendarTypeDescriptor, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Await-then-Data, as in the other async wrappers; exceptions surface when the task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexCalendar>> GetCalendarsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetCalendarsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, calendarCode, schoolId, schoolYear, calendarTypeDescriptor, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/calendars. Paging, change-version and totalCount work as in the
        /// deletes feed, and calendarCode, schoolId, schoolYear, calendarTypeDescriptor and id add
        /// further filters, each only when non-null. The body is deserialized as a list of
        /// RalvoBexCalendar.
        /// </summary>
        public ApiResponse<List<RalvoBexCalendar>> GetCalendarsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/calendars";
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

            // Example: GetCalendars(offset: 0, limit: 25, schoolId: 255901) produces three query
            // pairs in the order offset, limit, schoolId; the eight other arguments are null and
            // add nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are skipped only on null; an empty string is not null and is passed
            // on to ParameterToKeyValuePairs like any other value.
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (calendarTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarTypeDescriptor", calendarTypeDescriptor)); // query parameter
            // Here id is just another query filter on the collection, unlike GetCalendarsById
            // where it is a required path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The same HTTP verb and path serve PostCalendar as well; only Method.GET versus
            // Method.POST and the body distinguish them.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCalendars", response);
                if (exception != null) throw exception;
            }

            // The list type handed to Deserialize must match the cast; changing one without the
            // other raises InvalidCastException at run time.
            return new ApiResponse<List<RalvoBexCalendar>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCalendar>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCalendar>)));
        }

        /// <summary>
        /// Async twin of GetCalendarsWithHttpInfo, with the same eleven optional arguments
        /// forwarded in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCalendar>>> GetCalendarsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/calendars";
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
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (calendarTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarTypeDescriptor", calendarTypeDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCalendars", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCalendar>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCalendar>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCalendar>)));
        }

        /// <summary>
        /// Fetches a single calendar by id and returns just the deserialized model.
        /// </summary>
        public RalvoBexCalendar GetCalendarsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetCalendarsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexCalendar> GetCalendarsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetCalendarsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/calendars/{id}. A null id throws before any request; If-None-Match
        /// and Snapshot-Identifier are added only when supplied, and the body is deserialized as a
        /// single RalvoBexCalendar.
        /// </summary>
        public ApiResponse<RalvoBexCalendar> GetCalendarsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->GetCalendarsById");

            var path = "/ralvobex/calendars/{id}";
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
            // If-None-Match is the standard HTTP conditional header for reads; when the supplied
            // entity tag still matches, a server may answer 304 Not Modified rather than resend
            // the resource.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Path and header values were fixed above; nothing is added between here and the
            // ExceptionFactory check.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCalendarsById", response);
                if (exception != null) throw exception;
            }

            // Whatever Deserialize returns for this response, including null, is cast and placed
            // in Data.
            return new ApiResponse<RalvoBexCalendar>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCalendar)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCalendar)));
        }

        /// <summary>
        /// Async twin of GetCalendarsByIdWithHttpInfo; the id check runs synchronously before the
        /// first await, so the ApiException is still delivered through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCalendar>> GetCalendarsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->GetCalendarsById");

            var path = "/ralvobex/calendars/{id}";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCalendarsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCalendar>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCalendar)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCalendar)));
        }

        /// <summary>
        /// Returns only the list from the keyChanges feed, dropping status code and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexCalendarKeyChange> KeyChangesCalendars(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesCalendarsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarKeyChange>> KeyChangesCalendarsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesCalendarsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/calendars/keyChanges with the same optional paging, change-version,
        /// totalCount and Snapshot-Identifier handling as the deletes feed; only the path and the
        /// element type TrackedChangesRalvoBexCalendarKeyChange differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>> KeyChangesCalendarsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The literal segment keyChanges is part of the path itself, so no pathParams entry is
            // needed.
            var path = "/ralvobex/calendars/keyChanges";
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

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCalendars", response);
                if (exception != null) throw exception;
            }

            // The result type passed to Deserialize is the key-change list, which is why this
            // method cannot share the deletes feed's return statement.
            return new ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCalendarKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCalendarKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesCalendarsWithHttpInfo, identical apart from awaiting
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>>> KeyChangesCalendarsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/calendars/keyChanges";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCalendars", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCalendarKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCalendarKeyChange>)));
        }

        /// <summary>
        /// Creates a calendar and discards the response, so any server-side information such as
        /// returned headers is lost; use the WithHttpInfo form to keep it.
        /// </summary>
        public void PostCalendar(RalvoBexCalendar calendar)
        {
            PostCalendarWithHttpInfo(calendar);
        }

        public async System.Threading.Tasks.Task PostCalendarAsync(RalvoBexCalendar calendar)
        {
            await PostCalendarAsyncWithHttpInfo(calendar);
        }

        /// <summary>
        /// Sends POST /ralvobex/calendars with the model serialized as the body. A null calendar
        /// throws before serialization; the returned ApiResponse has status and headers but always
        /// a null Data.
        /// </summary>
        public ApiResponse<Object> PostCalendarWithHttpInfo(RalvoBexCalendar calendar)
        {
            // Rejecting null here means the body is never empty when the request is sent.
            if (calendar == null)
                throw new ApiException(400, "Missing required parameter 'calendar' when calling CalendarsApi->PostCalendar");

            var path = "/ralvobex/calendars";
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

            // The model is turned into the request body by ApiClient.Serialize, and the content
            // type negotiated above is passed alongside it to CallApi.
            if (calendar != null && calendar.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(calendar); // http body (model) parameter
            else
                postBody = calendar; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path; no pathParams entries are needed because the path has
            // no placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCalendar", response);
                if (exception != null) throw exception;
            }

            // The response body is not read at all; only status code and headers are returned to
            // the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostCalendarWithHttpInfo; serialization happens before the first await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCalendarAsyncWithHttpInfo(RalvoBexCalendar calendar)
        {
            if (calendar == null)
                throw new ApiException(400, "Missing required parameter 'calendar' when calling CalendarsApi->PostCalendar");

            var path = "/ralvobex/calendars";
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

            if (calendar != null && calendar.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(calendar); // http body (model) parameter
            else
                postBody = calendar; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCalendar", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the calendar with the given id and discards the response.
        /// </summary>
        public void Putcalendar(string id, RalvoBexCalendar calendar, string ifMatch = null)
        {
            PutcalendarWithHttpInfo(id, calendar, ifMatch);
        }

        public async System.Threading.Tasks.Task PutcalendarAsync(string id, RalvoBexCalendar calendar, string ifMatch = null)
        {
            await PutcalendarAsyncWithHttpInfo(id, calendar, ifMatch);
        }

        /// <summary>
        /// Sends PUT /ralvobex/calendars/{id} with the serialized model as the body. Both id and
        /// calendar are required and checked in that order; If-Match is optional. Data in the
        /// returned ApiResponse is always null.
        /// </summary>
        public ApiResponse<Object> PutcalendarWithHttpInfo(string id, RalvoBexCalendar calendar, string ifMatch = null)
        {
            // Checks run id first, so a call with both id and calendar null reports the missing
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->Putcalendar");
            if (calendar == null)
                throw new ApiException(400, "Missing required parameter 'calendar' when calling CalendarsApi->Putcalendar");

            var path = "/ralvobex/calendars/{id}";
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

            // The id goes only into the path; the serialized body is built separately from the
            // model, so this method adds no check that the two agree.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (calendar != null && calendar.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(calendar); // http body (model) parameter
            else
                postBody = calendar; // byte array
            // If-Match is added after the body is prepared; the order does not matter because
            // headers and body are separate arguments to CallApi.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries the header set assembled above, including Authorization when an access
            // token is present.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putcalendar", response);
                if (exception != null) throw exception;
            }

            // As for POST and DELETE, no body is deserialized from a PUT response.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutcalendarWithHttpInfo, running the same two argument checks before
        /// building the request.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutcalendarAsyncWithHttpInfo(string id, RalvoBexCalendar calendar, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CalendarsApi->Putcalendar");
            if (calendar == null)
                throw new ApiException(400, "Missing required parameter 'calendar' when calling CalendarsApi->Putcalendar");

            var path = "/ralvobex/calendars/{id}";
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
            if (calendar != null && calendar.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(calendar); // http body (model) parameter
            else
                postBody = calendar; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only difference from the sync version: the transport call is awaited, and the
            // ExceptionFactory check happens after it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putcalendar", response);
                if (exception != null) throw exception;
            }

            // Returns the status code and headers of the PUT response, with Data always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
