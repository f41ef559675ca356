/*
 * Wraps the classPeriods resource of a REST service in typed calls: delete or replace one item by
 * id, create one from a body, read one item or a filtered list, and read the delete and key-change
 * feeds. Each WithHttpInfo method builds the same request collections, seeds headers from
 * Configuration.DefaultHeader, adds Accept, parameters and a bearer token, then hands everything
 * to Configuration.ApiClient.CallApi or CallApiAsync. The response passes through
 * ExceptionFactory, which decides whether the call throws; otherwise it is wrapped in an
 * ApiResponse with status, headers and, for reads, a deserialized body. The plain and Async
 * methods only forward to these and return Data or nothing. All calls share the Configuration
 * object and the ExceptionFactory delegate.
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
    /// Client for the classPeriods endpoints (/ralvobex/classPeriods). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class ClassPeriodsApi : IClassPeriodsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration holding only basePath, so headers and tokens later set
        /// through this client go into that object. The factory assignment replaces the field
        /// initializer's factory, which never produces an exception.
        /// </summary>
        public ClassPeriodsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to Configuration.Default, so header or token changes made
        /// through such a client land in the object Configuration.Default returns rather than in a
        /// private one. The factory is set exactly as in the string constructor.
        /// </summary>
        public ClassPeriodsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient held by ApiClient, not from a BasePath property, so
        /// the result is whatever BaseUrl that RestClient currently has.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read on every request rather than captured once, so assigning a different Configuration
        /// changes base path, default headers and token for all later calls made by this instance.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer makes a factory that returns null for every response, meaning no
        /// exception; both constructors overwrite it with DefaultExceptionFactory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Rejects a delegate built by combining several with +=: invoking a multicast
                // delegate returns only the last handler's result, so exceptions built by earlier
                // handlers would be lost. The check runs on each read, so a combined value is
                // reported at the next API call, not when it is assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted; every operation checks for null before invoking it and then skips
            // error conversion, returning the response whatever its status code.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary instead of copying it, so headers added
            // later still show through it, while callers cannot change it; AddDefaultHeader is the
            // way to add entries.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Changes the Configuration this client holds, so the header goes on every later
            // request from this instance, and from any other client holding the same Configuration
            // object.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse; failure is reported only by an exception from the id check or
        /// from ExceptionFactory.
        /// </summary>
        public void DeleteclassPeriodById(string id, string ifMatch = null)
        {
            DeleteclassPeriodByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and drops its result, so the task completes with no value
        /// once the response has passed ExceptionFactory.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteclassPeriodByIdAsync(string id, string ifMatch = null)
        {
            await DeleteclassPeriodByIdAsyncWithHttpInfo(id, ifMatch);
        }

        public ApiResponse<Object> DeleteclassPeriodByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Checked before any request is built, so a null id fails locally with status 400 and
            // no network call; an empty string is not rejected here.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->DeleteclassPeriodById");

            var path = "/ralvobex/classPeriods/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the configured default headers: the Accept, If-Match and Authorization
            // entries added below stay local to this request and never reach Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this DELETE sends no body; it is still passed to CallApi, whose
            // signature is shared by all operations.
            Object postBody = null;

            // Both candidate lists hold only application/json; SelectHeaderAccept can return null,
            // and in that case no Accept header is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Uses Add rather than the indexer: if the default headers already contain an Accept
            // key, Dictionary.Add throws ArgumentException before the request is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Keyed "id" to match the {id} placeholder in path; ParameterToString turns the value
            // into the text placed there.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given; per HTTP conditional requests it lets the server
            // refuse the delete when the stored item's ETag differs, and without it the delete is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By this point headerParams also carries "Bearer " plus AccessToken whenever the
            // token is non-empty; that entry is set with the indexer, so it overwrites any
            // Authorization default instead of throwing.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casts the HttpStatusCode enum to its number, for example NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets the factory word its message; when it returns null the
                // method returns normally even for a 4xx or 5xx status, so callers using a lenient
                // factory must inspect StatusCode themselves.
                Exception exception = ExceptionFactory("DeleteclassPeriodById", response);
                if (exception != null) throw exception;
            }

            // Data is null because no body is read. ToDictionary throws ArgumentException if the
            // response lists the same header name twice, and each header value is flattened with
            // ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same steps as DeleteclassPeriodByIdWithHttpInfo with the request awaited; because the
        /// method is async, the null-id exception is stored in the returned task rather than thrown
        /// at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteclassPeriodByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->DeleteclassPeriodById");

            var path = "/ralvobex/classPeriods/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, so concurrent requests from this client never share or mutate one
            // header dictionary.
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

            // The await frees the calling thread during I/O; ExceptionFactory is read only after
            // the response arrives, so a factory assigned while the request was in flight is the
            // one applied.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteclassPeriodById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, matching the synchronous delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of deletion records; status and headers are dropped,
        /// so the WithHttpInfo form is needed when they matter.
        /// </summary>
        public List<TrackedChangesRalvoBexClassPeriodDelete> DeletesClassPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesClassPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Unwraps Data after awaiting; a null result from deserialization is returned as null, not
        /// as an empty list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesClassPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Every parameter is optional, so there is no required-argument check; each one is left
        /// out of the request entirely when null.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/classPeriods/deletes";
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

            // The test is against null, not zero: offset 0 or totalCount false still produce a
            // query pair, while null leaves the key out. The empty first argument passes no
            // collection format.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // No range check is made here, so a negative limit or a minChangeVersion above
            // maxChangeVersion is passed to the server as given; pairs are added in the order
            // written.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query pair, and uses Add, so a
            // default header with that same name makes this line throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with query pairs and no body; pathParams is empty, matching the fixed path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reports failures under the name "DeletesClassPeriods", which differs from the
                // delete-by-id name so a factory can tell the two apart.
                Exception exception = ExceptionFactory("DeletesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // The cast matches the type passed to Deserialize; if Deserialize returns another type
            // the cast throws InvalidCastException, while a null result passes through as null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodDelete>)));
        }

        /// <summary>
        /// Mirrors DeletesClassPeriodsWithHttpInfo with CallApiAsync; keep the two parameter lists
        /// and query keys identical when editing either one.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>> DeletesClassPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/classPeriods/deletes";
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

            // Same null-only filtering as the synchronous version: zero and false values are still
            // sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the ExceptionFactory check below runs only once the response has
            // arrived.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Deserializes into the same list type as the synchronous feed call.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodDelete>)));
        }

        /// <summary>
        /// Nine optional arguments are forwarded by position; several share a type (offset, limit
        /// and schoolId are ints, id and snapshotIdentifier are strings), so reordering the
        /// parameters would silently swap values without a compile error.
        /// </summary>
        public List<RalvoBexClassPeriod> GetClassPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null)
        {
            return GetClassPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, classPeriodName, schoolId, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns its Data, dropping status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexClassPeriod>> GetClassPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetClassPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, classPeriodName, schoolId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists class periods; besides the paging and change-version keys shared with the feed
        /// methods it can add classPeriodName, schoolId and id as query keys.
        /// </summary>
        public ApiResponse<List<RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as PostclassPeriod; the HTTP method passed to CallApi is what separates
            // listing from creating.
            var path = "/ralvobex/classPeriods";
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
            // Filter values go through the same null-only rule: an empty classPeriodName is still
            // sent as a key with an empty value.
            if (classPeriodName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // Here id is an ordinary query key, unlike GetClassPeriodsById, which places it in the
            // path and requires it.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Only the snapshot header is added besides Accept and Authorization; the filters
            // above all travel in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with no body; postBody stays null from its declaration.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body into a list of RalvoBexClassPeriod; an empty JSON array yields
            // an empty list.
            return new ApiResponse<List<RalvoBexClassPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexClassPeriod>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassPeriod>)));
        }

        /// <summary>
        /// Async counterpart of GetClassPeriodsWithHttpInfo; the argument order here must match the
        /// order used by GetClassPeriodsAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/classPeriods";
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
            if (classPeriodName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classPeriodName", classPeriodName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Uses Add like the synchronous version, so a matching default header name throws here
            // too, inside the returned task.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET carrying the same query pairs and headers as the synchronous list call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Cast and wrap exactly as in the synchronous list call.
            return new ApiResponse<List<RalvoBexClassPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexClassPeriod>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassPeriod>)));
        }

        /// <summary>
        /// Returns just the model; with an If-None-Match value the caller needs the WithHttpInfo
        /// form to see the status code.
        /// </summary>
        public RalvoBexClassPeriod GetClassPeriodsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetClassPeriodsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only the deserialized item.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexClassPeriod> GetClassPeriodsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetClassPeriodsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        public ApiResponse<RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id fails locally with status 400 before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->GetClassPeriodsById");

            var path = "/ralvobex/classPeriods/{id}";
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

            // The id goes into the path here, unlike the list call where it is a query key.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes this an HTTP conditional read, so the server may answer 304 Not
            // Modified instead of sending the item; the value is forwarded unchanged through
            // ParameterToString.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional and snapshot headers use Add, so each throws ArgumentException if
            // the default headers already hold the same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with path substitution only; queryParams stays empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetClassPeriodsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single RalvoBexClassPeriod rather than a list.
            return new ApiResponse<RalvoBexClassPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexClassPeriod)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassPeriod)));
        }

        /// <summary>
        /// Async form; the id check and any exception from ExceptionFactory surface when the
        /// returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->GetClassPeriodsById");

            var path = "/ralvobex/classPeriods/{id}";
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

            // Awaited GET; headers and path are built exactly as in the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetClassPeriodsById", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the single deserialized item.
            return new ApiResponse<RalvoBexClassPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexClassPeriod)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassPeriod)));
        }

        /// <summary>
        /// Returns the key-change feed list only, dropping status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexClassPeriodKeyChange> KeyChangesClassPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesClassPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and unwraps its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesClassPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same optional parameters and null-only rules as the deletes feed; only the path, result
        /// type and factory name differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path, so no path substitution takes place.
            var path = "/ralvobex/classPeriods/keyChanges";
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
            // The snapshot header is set after the query pairs; the order of these lines does not
            // change the request.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with query pairs only.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reported under "KeyChangesClassPeriods" so a factory can tell the feeds apart.
                Exception exception = ExceptionFactory("KeyChangesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodKeyChange>)));
        }

        /// <summary>
        /// Async mirror of KeyChangesClassPeriodsWithHttpInfo; keep both in step when parameters
        /// change.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>> KeyChangesClassPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/classPeriods/keyChanges";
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

            // Awaited GET; ExceptionFactory runs after completion as in the other async forms.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesClassPeriods", response);
                if (exception != null) throw exception;
            }

            // Same cast and wrap as the synchronous key-change call.
            return new ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexClassPeriodKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexClassPeriodKeyChange>)));
        }

        /// <summary>
        /// Requires classPeriod and returns nothing; response status and headers are available only
        /// through PostclassPeriodWithHttpInfo.
        /// </summary>
        public void PostclassPeriod(RalvoBexClassPeriod classPeriod)
        {
            PostclassPeriodWithHttpInfo(classPeriod);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and discards its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostclassPeriodAsync(RalvoBexClassPeriod classPeriod)
        {
            await PostclassPeriodAsyncWithHttpInfo(classPeriod);
        }

        public ApiResponse<Object> PostclassPeriodWithHttpInfo(RalvoBexClassPeriod classPeriod)
        {
            // A null model fails locally with status 400, so no empty POST is ever sent.
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PostclassPeriod");

            var path = "/ralvobex/classPeriods";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Filled in below from classPeriod.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Model objects are turned into the request body text by ApiClient.Serialize; the else
            // branch passes the value on unchanged for a raw byte array body.
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody = classPeriod; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A POST with the serialized body; httpContentType, chosen from application/json,
            // describes that body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reported under "PostclassPeriod"; a null factory result returns normally
                // whatever the status.
                Exception exception = ExceptionFactory("PostclassPeriod", response);
                if (exception != null) throw exception;
            }

            // Data is null because the response body is not deserialized for a create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form; the null-model check throws inside the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostclassPeriodAsyncWithHttpInfo(RalvoBexClassPeriod classPeriod)
        {
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PostclassPeriod");

            var path = "/ralvobex/classPeriods";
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

            // Same serialization choice as the synchronous create.
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody = classPeriod; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the same body and headers as the synchronous call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostclassPeriod", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Needs both the id for the path and the model for the body; ifMatch is optional and added
        /// only when given.
        /// </summary>
        public void PutclassPeriod(string id, RalvoBexClassPeriod classPeriod, string ifMatch = null)
        {
            PutclassPeriodWithHttpInfo(id, classPeriod, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutclassPeriodAsync(string id, RalvoBexClassPeriod classPeriod, string ifMatch = null)
        {
            await PutclassPeriodAsyncWithHttpInfo(id, classPeriod, ifMatch);
        }

        public ApiResponse<Object> PutclassPeriodWithHttpInfo(string id, RalvoBexClassPeriod classPeriod, string ifMatch = null)
        {
            // The id is checked before classPeriod, so when both are null the error message names
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->PutclassPeriod");
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PutclassPeriod");

            var path = "/ralvobex/classPeriods/{id}";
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

            // Path substitution, body serialization and the If-Match header are independent steps;
            // their order here does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody = classPeriod; // byte array
            // If-Match makes the replacement conditional under HTTP rules: the server may refuse
            // it when the stored ETag differs from this value.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A PUT carrying both the path id and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reported under "PutclassPeriod".
                Exception exception = ExceptionFactory("PutclassPeriod", response);
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the update; both required-argument checks throw inside the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutclassPeriodAsyncWithHttpInfo(string id, RalvoBexClassPeriod classPeriod, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ClassPeriodsApi->PutclassPeriod");
            if (classPeriod == null)
                throw new ApiException(400, "Missing required parameter 'classPeriod' when calling ClassPeriodsApi->PutclassPeriod");

            var path = "/ralvobex/classPeriods/{id}";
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
            if (classPeriod != null && classPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(classPeriod); // http body (model) parameter
            else
                postBody = classPeriod; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT built exactly as in the synchronous call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutclassPeriod", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers, matching the synchronous update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
