/*
 * Wraps the REST resource under /ralvobex/surveyCategoryDescriptors in typed calls: list, fetch by
 * id, partitions, deletes and key-changes feeds, create, replace and delete. Every operation has a
 * synchronous form and an awaitable form. The shorter forms either return Data from the matching
 * WithHttpInfo call or, for writes, just await it. Each WithHttpInfo method checks required
 * arguments and builds fresh path, query, header, form and file collections, starting from a copy
 * of Configuration.DefaultHeader. It adds Accept, optional parameters and a Bearer token, then
 * hands everything to Configuration.ApiClient. ExceptionFactory may turn the response into a
 * thrown exception; otherwise status, headers and, for reads, the deserialized body come back in
 * an ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using RestSharp;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class SurveyCategoryDescriptorsApi : ISurveyCategoryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Every request reads its ApiClient, DefaultHeader and AccessToken from here at call time,
        /// so replacing this object or changing its token affects all later calls made through this
        /// instance.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Both constructors overwrite this with Configuration.DefaultExceptionFactory, so the
        /// null-returning lambda only lasts until a constructor body runs.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration that holds nothing but the given base path, so this
        /// instance gets whatever default headers, token and client a fresh Configuration provides.
        /// </summary>
        public SurveyCategoryDescriptorsApi(string basePath)
        {
            // A new Configuration per instance means settings changed here do not reach other API
            // objects built with their own base path.
            Configuration = new Configuration { BasePath = basePath };
            // Goes through the property setter, so the multicast check in the getter is not
            // applied at this point.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument this falls back to Configuration.Default, so requests use whatever that
        /// default carries; passing a configuration binds the instance to that object instead.
        /// </summary>
        public SurveyCategoryDescriptorsApi(Configuration configuration = null)
        {
            // A null argument and an omitted argument take the same branch.
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;
            // Runs after Configuration is settled, because the factory is read from the chosen
            // configuration.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reports the URL held by the underlying RestClient rather than Configuration.BasePath, so
        /// it shows where requests actually go.
        /// </summary>
        public String GetBasePath()
        {
            // ToString on BaseUrl gives the absolute URL text; a null client or URL would raise a
            // NullReferenceException here.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Every WithHttpInfo method reads this after the HTTP call, so a factory set between calls
        /// takes effect on the next request.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built by combining several handlers has more than one entry in its
                // invocation list. Only one exception can be returned, so such a value is rejected
                // when it is read, not when it is stored.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May be null; callers test for null and then skip error mapping, returning the
                // response whatever its status.
                return _exceptionFactory;
            }
            // The setter stores any value, including a multicast delegate, which fails later on
            // the next read.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// ReadOnlyDictionary wraps rather than copies, so later edits to
        /// Configuration.DefaultHeader show through the returned view, while the caller cannot
        /// modify it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Sends DELETE for one descriptor and returns status and headers with Data left null. A
        /// non-null ifMatch is sent as If-Match, which in HTTP makes the delete conditional on the
        /// resource still matching that entity tag.
        /// </summary>
        public ApiResponse<Object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // Fails before any network traffic. The 400 here is produced on the client side, not
            // returned by the server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->DeleteSurveyCategoryDescriptorById");

            // {id} is a placeholder; ApiClient fills it from pathParams using the "id" key added
            // below.
            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults keeps per-call headers such as Accept, If-Match and
            // Authorization out of the shared Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Only JSON is offered; the selected value is passed to CallApi even though this
            // request carries no body.
            String[] httpContentTypes = new String[] {
                "application/json"            };
            // SelectHeaderContentType picks from the offered list; with a single entry the choice
            // is fixed in practice.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            // The result may be null, which is why the next step guards before adding the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if DefaultHeader already holds an "Accept"
            // key, unlike the Authorization step, which overwrites.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // The id was already checked for null, so this branch always runs;
                // ParameterToString produces the text placed into the path.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // Add rather than indexer: a default header also named If-Match would make this
                // throw instead of being replaced.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization entry copied from DefaultHeader, so the
                // token wins. Example: AccessToken "abc" gives "Bearer abc"; a null or empty token
                // sends no Authorization added here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casting the HttpStatusCode enum to int keeps the raw number, e.g. 204 or 412, for
            // the ApiResponse.
            int statusCode = (int)response.StatusCode;

            // With no factory, error statuses are not turned into exceptions and the caller must
            // inspect StatusCode.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory word its message; a null return means the
                // response is accepted.
                Exception exception = ExceptionFactory("DeleteSurveyCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name, since names become keys.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Awaits the full call and discards the ApiResponse, so a caller learns only success or
        /// the thrown exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSurveyCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
                 // Exceptions from the null check, the transport or ExceptionFactory surface when
                 // this task is awaited.
                 await DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Same request as DeleteSurveyCategoryDescriptorByIdWithHttpInfo, with CallApiAsync
        /// awaited instead of the blocking CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // Thrown inside the async method, so it is carried by the returned task rather than
            // raised at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->DeleteSurveyCategoryDescriptorById");

            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, so concurrent requests on one instance do not share header
            // dictionaries.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read only after the awaited response arrives; everything below runs in the
            // continuation.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Reuses the sync operation name, so a factory sees the same label whichever
                // variant was called.
                Exception exception = ExceptionFactory("DeleteSurveyCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data stays null for this DELETE; only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns just the deserialized list from DeletesSurveyCategoryDescriptorsWithHttpInfo,
        /// dropping status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete> DeletesSurveyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // All six filters are optional and passed through unchanged, null meaning "leave
             // out".
             ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> localVarResponse = DeletesSurveyCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data is whatever Deserialize produced, so it can be null if the response had no
             // usable body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the /deletes feed and deserializes it as a list of
        /// TrackedChangesRalvoBexSurveyCategoryDescriptorDelete. Each nullable filter is sent only
        /// when it has a value.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/surveyCategoryDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies DefaultHeader afresh; nothing added below is written back to the
            // configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            // The request has no body, yet a content type is still chosen and passed along to
            // CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Nullable types separate "not given" from zero: offset 0 and limit 25 both reach the
            // query, while null values add nothing. Pairs are appended in statement order.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Use-Snapshot travels as a header rather than a query value; false is still sent
                // because only null is skipped.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at request time, so a token refreshed on Configuration between
                // calls is picked up without rebuilding this object.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured before ExceptionFactory runs, although it is used only if no exception is
            // thrown.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Any exception returned here is thrown, so the deserialize step below runs only
                // for responses the factory accepts.
                Exception exception = ExceptionFactory("DeletesSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize is told the target type explicitly and its object result is cast back; a
            // mismatched payload fails either inside Deserialize or at this cast.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Awaitable counterpart of DeletesSurveyCategoryDescriptors; the list is extracted after
        /// the inner task completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>  DeletesSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Argument order must match the inner signature exactly, since all six are positional
             // and several share a type.
             ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> localVarResponse = await DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns Data only; use the WithHttpInfo variant to see status or headers.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same query-building as DeletesSurveyCategoryDescriptorsWithHttpInfo, awaiting
        /// CallApiAsync for the transport.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Same relative path as the sync version; the base URL comes from the ApiClient.
            var path = "/ralvobex/surveyCategoryDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh per-call copy; header additions stay local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Added after offset, keeping the same parameter order as the synchronous method.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Header, not query: only a non-null useSnapshot adds it.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same Bearer rule as the sync path: empty or null AccessToken means no token is
                // added.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status of the awaited response, kept as the raw integer.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous method's, so factory output is the
                // same for both.
                Exception exception = ExceptionFactory("DeletesSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory check passes, so rejected responses
            // are never parsed here.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>)));
        }

        /// <summary>
        /// Lists descriptors, returning only the deserialized list from
        /// GetSurveyCategoryDescriptorsWithHttpInfo.
        /// </summary>
        public List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Fifteen positional arguments passed in declared order; reordering any of them would
             // silently send values under the wrong names.
             ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> localVarResponse = GetSurveyCategoryDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             // Headers such as paging information are discarded here; call the WithHttpInfo form
             // to read them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the collection with optional paging (offset/limit or pageToken/pageSize),
        /// change-version bounds, a totalCount flag and field filters. Each is added to the query
        /// only when non-null.
        /// </summary>
        public ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The same path as POST; Method.GET below is what makes this a read.
            var path = "/ralvobex/surveyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are added independently of offset and limit; this code sends
            // whatever combination the caller supplies.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // Zero is a value and is sent; only null omits pageSize.
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // The DateTime is handed to ParameterToKeyValuePairs as is, so its text form depends
            // on the ApiClient, not on this method.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is _namespace because namespace is a keyword, but the query key is
            // "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Like the other optional inputs, only a null useSnapshot leaves this header out.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites rather than adds, so a default Authorization header cannot make this
                // throw.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw numeric status, e.g. 200, kept for the returned ApiResponse.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether this status is an error; with a null factory no
                // exception is raised here.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a JSON list of RalvoBexSurveyCategoryDescriptor; an empty array
            // yields an empty list rather than null, subject to Deserialize.
            return new ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Async counterpart of GetSurveyCategoryDescriptors, returning the list once the inner
        /// call completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexSurveyCategoryDescriptor>>  GetSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Positional pass-through of all fifteen filters; order matches
             // GetSurveyCategoryDescriptorsAsyncWithHttpInfo.
             ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> localVarResponse = await GetSurveyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same query as GetSurveyCategoryDescriptorsWithHttpInfo and awaits
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Collection path without placeholders; pathParams stays empty.
            var path = "/ralvobex/surveyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is any non-null string, empty included, since the test is only against
            // null.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Again sent under the key "namespace" despite the underscored parameter name.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Use-Snapshot is added last among caller headers, after Accept.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync list call.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs on the awaited response after the factory check.
            return new ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyCategoryDescriptor>)));
        }

        /// <summary>
        /// Fetches one descriptor by id and returns only the deserialized model.
        /// </summary>
        public RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // ifNoneMatch and useSnapshot are optional; id is validated inside the WithHttpInfo
             // call.
             ApiResponse<RalvoBexSurveyCategoryDescriptor> localVarResponse = GetSurveyCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs one descriptor by id. ifNoneMatch becomes If-None-Match, which in HTTP lets the
        /// server answer 304 when the caller's entity tag is still current.
        /// </summary>
        public ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // A null id is rejected locally with code 400 before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->GetSurveyCategoryDescriptorsById");

            // The id is substituted into this template from pathParams by the ApiClient.
            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Always reached because null was rejected above; the id text comes from
                // ParameterToString.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // Uses Add, so a default header named If-None-Match would cause an
                // ArgumentException here.
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }
            // header parameter
            if (useSnapshot != null)
            {
                // Added after If-None-Match; both are independent and either may be absent.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token applied only when AccessToken is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept even for 304 or other non-200 results that the factory lets through.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name passed so the factory can label its exception.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single RalvoBexSurveyCategoryDescriptor, not a list; the cast
            // fails if Deserialize returns another type.
            return new ApiResponse<RalvoBexSurveyCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyCategoryDescriptor)));
            
        }

        /// <summary>
        /// Awaits the WithHttpInfo variant and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSurveyCategoryDescriptor>  GetSurveyCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // The id check inside the inner method surfaces as a faulted task here.
             ApiResponse<RalvoBexSurveyCategoryDescriptor> localVarResponse = await GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of GetSurveyCategoryDescriptorsByIdWithHttpInfo with identical headers and
        /// path.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // Validation happens before any await, but the exception is still delivered through
            // the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->GetSurveyCategoryDescriptorsById");

            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Fills the {id} placeholder in the template.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // If-None-Match is sent only when the caller supplied a value.
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }
            // header parameter
            if (useSnapshot != null)
            {
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label as the synchronous by-id call.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Single-model deserialization of the awaited body.
            return new ApiResponse<RalvoBexSurveyCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyCategoryDescriptor)));
        }

        /// <summary>
        /// Returns Data from GetSurveyCategoryDescriptorsPartitionsWithHttpInfo as an
        /// InlineResponse200.
        /// </summary>
        public InlineResponse200 GetSurveyCategoryDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Eleven positional arguments; order must match the WithHttpInfo signature.
             ApiResponse<InlineResponse200> localVarResponse = GetSurveyCategoryDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs /partitions with an optional number plus the same change-version and field filters
        /// as the list call, but without offset, limit, paging tokens or totalCount.
        /// </summary>
        public ApiResponse<InlineResponse200> GetSurveyCategoryDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Fixed path; no path parameters are needed.
            var path = "/ralvobex/surveyCategoryDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Change-version bounds are sent independently; this code does not check that min is
            // below max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is a query filter, unlike the by-id calls that put it in the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Only a non-null useSnapshot adds the header.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name handed to ExceptionFactory for this request.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as InlineResponse200 and cast; a different payload shape
            // fails here or in Deserialize.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Awaitable form of GetSurveyCategoryDescriptorsPartitions.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200>  GetSurveyCategoryDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Arguments pass straight through in declared order.
             ApiResponse<InlineResponse200> localVarResponse = await GetSurveyCategoryDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same query construction as GetSurveyCategoryDescriptorsPartitionsWithHttpInfo, awaited
        /// through CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSurveyCategoryDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // Same relative path as the sync partitions call.
            var path = "/ralvobex/surveyCategoryDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# name _namespace maps to the query key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares the sync operation name.
                Exception exception = ExceptionFactory("GetSurveyCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Cast to InlineResponse200 after awaited deserialization.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Returns only the deserialized key-change list from
        /// KeyChangesSurveyCategoryDescriptorsWithHttpInfo.
        /// </summary>
        public List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange> KeyChangesSurveyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // The six optional arguments mirror the deletes feed and are forwarded unchanged.
             ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> localVarResponse = KeyChangesSurveyCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs /keyChanges with the same six optional inputs as the deletes feed, deserializing to
        /// a list of TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Fixed path, so pathParams stays empty.
            var path = "/ralvobex/surveyCategoryDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit joins the query only when non-null; zero is still sent.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                // Header form of useSnapshot, matching the other read calls.
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation label used by ExceptionFactory.
                Exception exception = ExceptionFactory("KeyChangesSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange
            // and cast back from object.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Async counterpart returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>  KeyChangesSurveyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards all six arguments in order to the async WithHttpInfo method.
             ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesSurveyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Same request as KeyChangesSurveyCategoryDescriptorsWithHttpInfo, awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>> KeyChangesSurveyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Same relative path as the sync key-changes call.
            var path = "/ralvobex/surveyCategoryDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (useSnapshot != null)
            {
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous variant.
                Exception exception = ExceptionFactory("KeyChangesSurveyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization follows the factory check on the awaited response.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>)));
        }

        /// <summary>
        /// POSTs a new descriptor as a JSON body and returns status and headers with null Data; any
        /// body the server sends back is not read.
        /// </summary>
        public ApiResponse<Object> PostSurveyCategoryDescriptorWithHttpInfo (RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor)
        {
            // A null model is rejected locally with code 400, so the branch below always sees an
            // object.
            if (surveyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'surveyCategoryDescriptor' when calling SurveyCategoryDescriptorsApi->PostSurveyCategoryDescriptor");

            // Same path as the list GET; Method.POST below is what makes this a create.
            var path = "/ralvobex/surveyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Set to the serialized model below before the request is made.
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (surveyCategoryDescriptor != null && surveyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the model into the request body, which is sent with
                // the content type selected above.
                postBody = this.Configuration.ApiClient.Serialize(surveyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = surveyCategoryDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token added when configured, overwriting any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status, e.g. 201 or 200, returned to the caller unless the factory throws.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation label passed to the factory.
                Exception exception = ExceptionFactory("PostSurveyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Response headers are returned, so a caller can read any that the server sets on
            // creation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Awaits the create and discards the ApiResponse; success is signalled only by not
        /// throwing.
        /// </summary>
        public async System.Threading.Tasks.Task PostSurveyCategoryDescriptorAsync (RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor)
        {
                 // Faults from validation, transport or the factory propagate through this await.
                 await PostSurveyCategoryDescriptorAsyncWithHttpInfo(surveyCategoryDescriptor);

        }

        /// <summary>
        /// Async twin of PostSurveyCategoryDescriptorWithHttpInfo with the same body handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo (RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor)
        {
            // Local validation before the first await; the exception travels in the returned task.
            if (surveyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'surveyCategoryDescriptor' when calling SurveyCategoryDescriptorsApi->PostSurveyCategoryDescriptor");

            var path = "/ralvobex/surveyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (surveyCategoryDescriptor != null && surveyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized through the same ApiClient.Serialize call as the sync version.
                postBody = this.Configuration.ApiClient.Serialize(surveyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = surveyCategoryDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation label as the sync create.
                Exception exception = ExceptionFactory("PostSurveyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers only, Data null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PUTs the model to /{id}, replacing that descriptor; ifMatch, when given, becomes
        /// If-Match so the update applies only if the entity tag still matches.
        /// </summary>
        public ApiResponse<Object> PutSurveyCategoryDescriptorWithHttpInfo (string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null)
        {
            // Both required arguments are checked up front, id first, so a call missing both
            // reports the id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->PutSurveyCategoryDescriptor");
            // The body model is required as well; this also fails locally with code 400.
            if (surveyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'surveyCategoryDescriptor' when calling SurveyCategoryDescriptorsApi->PutSurveyCategoryDescriptor");

            // {id} is filled from pathParams; the id sent in the path is independent of any id
            // inside the model.
            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Always runs, since id was checked; sets the placeholder value.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // Add, so a same-named default header makes this throw rather than overwrite.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // body params
            if (surveyCategoryDescriptor != null && surveyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized body for the replacement, sent with the selected JSON content type.
                postBody = this.Configuration.ApiClient.Serialize(surveyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = surveyCategoryDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization with the current token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status kept as its integer value.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation label for the factory.
                Exception exception = ExceptionFactory("PutSurveyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is always null for this replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Awaits the replace and discards the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutSurveyCategoryDescriptorAsync (string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null)
        {
                 // All three arguments forwarded; ifMatch may be null.
                 await PutSurveyCategoryDescriptorAsyncWithHttpInfo(id, surveyCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Async form of PutSurveyCategoryDescriptorWithHttpInfo with identical validation, headers
        /// and body.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null)
        {
            // Checked before the model, matching the synchronous order.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyCategoryDescriptorsApi->PutSurveyCategoryDescriptor");
            // A null model fails here inside the returned task.
            if (surveyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'surveyCategoryDescriptor' when calling SurveyCategoryDescriptorsApi->PutSurveyCategoryDescriptor");

            var path = "/ralvobex/surveyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {

                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null)
            {
                // Fills {id} in the template, as in the sync replace.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // If-Match added only for a non-null ifMatch.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // body params
            if (surveyCategoryDescriptor != null && surveyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized before the awaited call.
                postBody = this.Configuration.ApiClient.Serialize(surveyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = surveyCategoryDescriptor; // byte array
            }
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label as the synchronous replace.
                Exception exception = ExceptionFactory("PutSurveyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers of the awaited response, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
