/*
 * Wraps one REST resource with methods that turn their arguments into an HTTP request, send it
 * through Configuration.ApiClient, and return either an ApiResponse or just its Data. There are
 * six operations (delete by id, list deletions, list, get by id, create and replace), and each
 * comes in four forms: a plain call and a WithHttpInfo call, each sync and async. The plain form
 * only forwards to its WithHttpInfo form, which does all the work. Every WithHttpInfo method runs
 * the same steps in the same order: check required arguments, copy the default headers, pick
 * Content-Type and Accept, add path, query and header values, attach the bearer token, call the
 * API, ask ExceptionFactory whether to throw, then package status, headers and body. The only
 * state shared between calls is Configuration and ExceptionFactory, and both are read fresh on
 * each request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implements the resource interface and IApiAccessor. Every request goes to
    /// /ralvobex/internetPerformanceInResidenceDescriptors or a path under it, relative to the base
    /// address held by the configured ApiClient.
    /// </summary>
    public class InternetPerformanceInResidenceDescriptorsApi : IInternetPerformanceInResidenceDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a delegate that returns null for every response, so no status would raise an
        /// exception. Both constructors replace it with Configuration.DefaultExceptionFactory
        /// before any request can be made.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration in which this constructor sets only BasePath. This instance
        /// therefore does not use Configuration.Default.
        /// </summary>
        public InternetPerformanceInResidenceDescriptorsApi(string basePath)
        {
            Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to Configuration.Default. Whichever Configuration is chosen
        /// then supplies the default headers, access token and ApiClient for every request this
        /// instance sends.
        /// </summary>
        public InternetPerformanceInResidenceDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from the RestClient inside Configuration.ApiClient rather than from a
        /// field here. The result therefore reflects whatever client the configuration holds at the
        /// moment of the call.
        /// </summary>
        public string GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(string basePath)
        {
        }

        /// <summary>
        /// Read on every request and never cached. Replacing it, or its ApiClient, between calls
        /// changes where later requests go and which headers and token they carry.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Each request method passes its operation name and the raw response to this delegate. A
        /// non-null Exception that comes back is thrown; null lets the method go on to build its
        /// result. Setting the property to null skips the check entirely, so error statuses are
        /// returned as ordinary ApiResponse values.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate runs every attached handler but hands back only the last
                // one's return value. Reading the property therefore throws
                // InvalidOperationException whenever more than one handler is attached, and
                // because every request method reads it, each request would fail the same way.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<string, string> DefaultHeader()
        {
            // ReadOnlyDictionary wraps Configuration.DefaultHeader without copying it. Later
            // changes to the defaults show through the wrapper, but writing through the wrapper is
            // rejected.
            return new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Forwards to Configuration.AddDefaultHeader. Each request starts from a copy of
            // Configuration.DefaultHeader, so whatever that call stores there reaches every later
            // request built from this Configuration.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse. A caller that needs the status code or headers of a successful
        /// delete must use the WithHttpInfo form instead.
        /// </summary>
        public void DeleteInternetPerformanceInResidenceDescriptorById(string id, string ifMatch = null)
        {
            DeleteInternetPerformanceInResidenceDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. Failures surface only through ExceptionFactory. The
        /// returned ApiResponse carries the status and headers with null Data, because no body is
        /// read.
        /// </summary>
        public ApiResponse<object> DeleteInternetPerformanceInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Checked before anything is built or sent. A null id throws ApiException with code
            // 400 locally, without contacting the server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->DeleteInternetPerformanceInResidenceDescriptorById");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Copying the defaults into a new dictionary keeps per-request additions such as
            // Accept and If-Match out of Configuration.DefaultHeader. Because later steps use Add,
            // a default entry already keyed exactly "Accept" or "If-Match" makes Add throw
            // ArgumentException for a duplicate key.
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            // Both selectors receive the same one-entry list. The chosen Content-Type is handed to
            // CallApi, while Accept is put in the headers only when its selector returns non-null.
            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The value fills the "{id}" placeholder in the path. For example, id "abc" targets
            // /ralvobex/internetPerformanceInResidenceDescriptors/abc.
            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match carries an entity tag. Under HTTP rules it asks the server to act only if
            // the stored version still matches that tag. A null value sends no such header.
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // Set through the indexer, not Add, so the token replaces any Authorization entry
            // copied from the defaults instead of throwing. With a null or empty token, only such
            // a default entry, if present, is sent.
            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // Path, query, header, form, file and path parameters all go to ApiClient in one call,
            // which fills the "{id}" placeholder from pathParams. The result is cast to
            // RestSharp's IRestResponse so that its status and headers can be read.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            // Casting the HttpStatusCode enum gives its number; for example, NotFound becomes 404.
            int statusCode = (int)response.StatusCode;

            // Runs once the response has arrived, whatever its status. Whether a 4xx or 5xx
            // response becomes an exception depends only on what the factory returns.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteInternetPerformanceInResidenceDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Enumerable.ToDictionary throws ArgumentException if the response holds two headers
            // with the same name. Each header value is turned into text with ToString.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result. Because the method is async,
        /// exceptions from argument checks or ExceptionFactory surface when the returned Task is
        /// awaited, not when the method is called.
        /// </summary>
        public async Task DeleteInternetPerformanceInResidenceDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteInternetPerformanceInResidenceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Same steps as the synchronous delete, except that the network call goes through
        /// CallApiAsync and is awaited. The argument check still runs before any request is made.
        /// </summary>
        public async Task<ApiResponse<object>> DeleteInternetPerformanceInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->DeleteInternetPerformanceInResidenceDescriptorById");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Fills the "{id}" placeholder the same way the synchronous delete does.
            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // Because of the await, the status read, ExceptionFactory and header conversion run
            // only after the response is complete.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteInternetPerformanceInResidenceDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns only the deserialized list; the WithHttpInfo form also exposes the status and
        /// headers.
        /// </summary>
        public List<DeletedResource> DeletesInternetPerformanceInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<DeletedResource>> response = DeletesInternetPerformanceInResidenceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Lists deleted items with GET on the /deletes path. No argument is required, so there is
        /// no validation step, and with every argument null the request carries no query pairs at
        /// all.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesInternetPerformanceInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/deletes";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Each optional filter is added only when it has a value, so null leaves the name out
            // of the query rather than sending it empty. For example, offset 0 and limit 25 with
            // both change versions null add exactly two pairs, offset and limit; a zero still
            // counts as a value.
            if (offset.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // minChangeVersion and maxChangeVersion are longs and are each sent on their own. The
            // code does not check that the minimum is at most the maximum.
            if (minChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // Snapshot-Identifier travels as a header, not as a query value, and is skipped when
            // null.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // GET with a null postBody, so only query parameters and headers describe the request.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesInternetPerformanceInResidenceDescriptors", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize reads the body as List<DeletedResource>, and the result is
            // cast to that type. A null from Deserialize passes the cast, in which case Data is
            // null.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>)Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Awaits the async form and unwraps Data; exceptions surface through the awaited Task.
        /// </summary>
        public async Task<List<DeletedResource>> DeletesInternetPerformanceInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<DeletedResource>> response = await DeletesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Async twin of the synchronous deletes query. It uses the same parameter handling and
        /// sends the request through an awaited CallApiAsync.
        /// </summary>
        public async Task<ApiResponse<List<DeletedResource>>> DeletesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/deletes";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            // As in the synchronous form, only null omits a filter; an offset or limit of 0 is
            // still sent.
            if (offset.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // Once awaited, the response goes through the same status, ExceptionFactory and
            // deserialization steps as the synchronous form.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesInternetPerformanceInResidenceDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization and the cast happen only after ExceptionFactory has let the response
            // through.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>)Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Returns Data only and discards the status and headers.
        /// </summary>
        public List<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>> response = GetInternetPerformanceInResidenceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, internetPerformanceInResidenceDescriptorId, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Lists items with GET on the collection path. Besides the paging and change-version
        /// filters it accepts totalCount and an integer internetPerformanceInResidenceDescriptorId.
        /// Each is sent as a query pair only when it has a value.
        /// </summary>
        public ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/internetPerformanceInResidenceDescriptors";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // A totalCount of false still has a value and is sent; only null leaves it out.
            if (totalCount.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Sent as a query filter on the collection. By contrast, the string id of the by-id
            // methods goes into the path.
            if (internetPerformanceInResidenceDescriptorId.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptorId", internetPerformanceInResidenceDescriptorId));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetInternetPerformanceInResidenceDescriptors", response);
                if (exception != null) throw exception;
            }

            // Bundles the status, the headers and the list from Deserialize. Data is null if
            // Deserialize yields null.
            return new ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInternetPerformanceInResidenceDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInternetPerformanceInResidenceDescriptor>)));
        }

        /// <summary>
        /// Awaits the async list call and returns its Data.
        /// </summary>
        public async Task<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>> response = await GetInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, internetPerformanceInResidenceDescriptorId, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Async twin of the list call, with the same query and header rules and the same order of
        /// steps.
        /// </summary>
        public async Task<ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>>> GetInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/internetPerformanceInResidenceDescriptors";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (internetPerformanceInResidenceDescriptorId.HasValue)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptorId", internetPerformanceInResidenceDescriptorId));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // Awaited, so ExceptionFactory sees the completed response.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetInternetPerformanceInResidenceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInternetPerformanceInResidenceDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInternetPerformanceInResidenceDescriptor>)));
        }

        /// <summary>
        /// Returns the single deserialized item from the WithHttpInfo form.
        /// </summary>
        public RalvoBexInternetPerformanceInResidenceDescriptor GetInternetPerformanceInResidenceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> response = GetInternetPerformanceInResidenceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Fetches one item by its string id with GET on the item path. A null id throws
        /// ApiException 400 before anything is sent.
        /// </summary>
        public ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->GetInternetPerformanceInResidenceDescriptorsById");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-None-Match sends an entity tag. Under HTTP rules the server may answer 304 Not
            // Modified while the tag still matches, and whether that status becomes an exception
            // is decided by ExceptionFactory.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // Snapshot-Identifier is independent of If-None-Match; both, either or neither may be
            // sent.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetInternetPerformanceInResidenceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single item rather than a list, and Data is null if
            // Deserialize yields null.
            return new ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInternetPerformanceInResidenceDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInternetPerformanceInResidenceDescriptor)));
        }

        /// <summary>
        /// Awaits the async by-id call and returns its Data.
        /// </summary>
        public async Task<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> response = await GetInternetPerformanceInResidenceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return response.Data;
        }

        /// <summary>
        /// Async twin of the by-id fetch, with the same null check on id before any request.
        /// </summary>
        public async Task<ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->GetInternetPerformanceInResidenceDescriptorsById");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The status, ExceptionFactory and deserialization steps run only after this awaited
            // call completes.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetInternetPerformanceInResidenceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInternetPerformanceInResidenceDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInternetPerformanceInResidenceDescriptor)));
        }

        /// <summary>
        /// Creates an item with POST on the collection path and discards the response details.
        /// </summary>
        public void PostInternetPerformanceInResidenceDescriptor(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor)
        {
            PostInternetPerformanceInResidenceDescriptorWithHttpInfo(internetPerformanceInResidenceDescriptor);
        }

        /// <summary>
        /// The model is required. A null model throws ApiException 400 before serialization or
        /// sending.
        /// </summary>
        public ApiResponse<object> PostInternetPerformanceInResidenceDescriptorWithHttpInfo(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor)
        {
            if (internetPerformanceInResidenceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'internetPerformanceInResidenceDescriptor' when calling InternetPerformanceInResidenceDescriptorsApi->PostInternetPerformanceInResidenceDescriptor");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The model is turned into request text by ApiClient.Serialize, and that text becomes
            // the body sent with the selected Content-Type.
            if (internetPerformanceInResidenceDescriptor != null && internetPerformanceInResidenceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(internetPerformanceInResidenceDescriptor);
            else
                postBody = internetPerformanceInResidenceDescriptor;

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // POST with an empty pathParams, because the collection path has no placeholder to
            // fill.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostInternetPerformanceInResidenceDescriptor", response);
                if (exception != null) throw exception;
            }

            // A create reads no body, so Data is null and only the status and headers come back.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async create; validation and ExceptionFactory exceptions surface through the
        /// Task.
        /// </summary>
        public async Task PostInternetPerformanceInResidenceDescriptorAsync(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor)
        {
            await PostInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(internetPerformanceInResidenceDescriptor);
        }

        /// <summary>
        /// Async create with the same validation and serialization. Here postBody is declared where
        /// it is first assigned.
        /// </summary>
        public async Task<ApiResponse<object>> PostInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor)
        {
            if (internetPerformanceInResidenceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'internetPerformanceInResidenceDescriptor' when calling InternetPerformanceInResidenceDescriptorsApi->PostInternetPerformanceInResidenceDescriptor");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            object postBody;
            // Serialization happens before the network call, so a model that fails to serialize
            // throws without any request being sent.
            if (internetPerformanceInResidenceDescriptor != null && internetPerformanceInResidenceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(internetPerformanceInResidenceDescriptor);
            else
                postBody = internetPerformanceInResidenceDescriptor;

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The awaited POST carries the serialized body and the same headers as the synchronous
            // form.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostInternetPerformanceInResidenceDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Replaces the item at id with the given model using PUT. Both id and the model are
        /// required, and the result is discarded.
        /// </summary>
        public void PutInternetPerformanceInResidenceDescriptor(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null)
        {
            PutInternetPerformanceInResidenceDescriptorWithHttpInfo(id, internetPerformanceInResidenceDescriptor, ifMatch);
        }

        /// <summary>
        /// Checks id first, then the model, so when both are null the exception names id.
        /// </summary>
        public ApiResponse<object> PutInternetPerformanceInResidenceDescriptorWithHttpInfo(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->PutInternetPerformanceInResidenceDescriptor");
            if (internetPerformanceInResidenceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'internetPerformanceInResidenceDescriptor' when calling InternetPerformanceInResidenceDescriptorsApi->PutInternetPerformanceInResidenceDescriptor");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // Under HTTP rules, If-Match makes the replace conditional on the stored entity tag.
            // With null, the PUT carries no such condition.
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // The body is the serialized model. The code does not compare the path id with any
            // identifier inside the model.
            if (internetPerformanceInResidenceDescriptor != null && internetPerformanceInResidenceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(internetPerformanceInResidenceDescriptor);
            else
                postBody = internetPerformanceInResidenceDescriptor;

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // PUT uses both the filled "{id}" path parameter and the serialized body.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutInternetPerformanceInResidenceDescriptor", response);
                if (exception != null) throw exception;
            }

            // As with create and delete, Data is null and only the status and headers are
            // returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async replace and drops its result.
        /// </summary>
        public async Task PutInternetPerformanceInResidenceDescriptorAsync(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null)
        {
            await PutInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(id, internetPerformanceInResidenceDescriptor, ifMatch);
        }

        /// <summary>
        /// Async replace with the same two required-argument checks, run in the same order before
        /// anything is sent.
        /// </summary>
        public async Task<ApiResponse<object>> PutInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InternetPerformanceInResidenceDescriptorsApi->PutInternetPerformanceInResidenceDescriptor");
            if (internetPerformanceInResidenceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'internetPerformanceInResidenceDescriptor' when calling InternetPerformanceInResidenceDescriptorsApi->PutInternetPerformanceInResidenceDescriptor");

            var path = "/ralvobex/internetPerformanceInResidenceDescriptors/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();

            var contentType = Configuration.ApiClient.SelectHeaderContentType(new[] { "application/json" });
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            object postBody;
            if (internetPerformanceInResidenceDescriptor != null && internetPerformanceInResidenceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(internetPerformanceInResidenceDescriptor);
            else
                postBody = internetPerformanceInResidenceDescriptor;

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The awaited PUT completes before ExceptionFactory inspects the response.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutInternetPerformanceInResidenceDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers only; no body is deserialized.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
