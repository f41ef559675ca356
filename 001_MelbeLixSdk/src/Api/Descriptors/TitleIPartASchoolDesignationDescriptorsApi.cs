/*
 * Wraps one REST resource collection in a client: each operation turns its method arguments into
 * path, query, header and body values, sends them through Configuration.ApiClient, and wraps the
 * reply in an ApiResponse of status code, headers and data. Each operation has a synchronous and
 * an asynchronous WithHttpInfo method that do the real work, calling CallApi or awaiting
 * CallApiAsync; thinner wrappers around them keep only the Data part or drop the result. All
 * methods read shared state at call time: the Configuration's DefaultHeader, AccessToken and
 * ApiClient, plus the ExceptionFactory. Within each method the order is fixed: copy the default
 * headers, add Accept and parameters, then Authorization, then send, then let the factory turn the
 * response into an exception, and only then build the result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using MelbeLix.Sdk.Models.Descriptors;
using System.Linq;
using System.Net;
using Polly;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class TitleIPartASchoolDesignationDescriptorsApi : ITitleIPartASchoolDesignationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Holds the settings every request reads when it is made rather than when the instance is
        /// built, so swapping this object or changing its AccessToken or DefaultHeader affects the
        /// next call on this instance.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// The initial lambda returns null for any operation name and response, which means "throw
        /// nothing". Both constructors replace it with the configuration's factory, so it only
        /// stays in use if a caller later sets ExceptionFactory back to an equivalent delegate.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration that has only BasePath set from the argument; every other
        /// setting is whatever a freshly constructed Configuration holds, so no token or default
        /// headers are carried over from elsewhere.
        /// </summary>
        public TitleIPartASchoolDesignationDescriptorsApi(string basePath)
        {
            Configuration = new Configuration { BasePath = basePath };
            // Error mapping for this instance starts as the configuration's default factory;
            // assigning ExceptionFactory later changes it for this instance only, not for the
            // configuration.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument or a null one, the instance uses the object from Configuration.Default
        /// instead of creating its own, so changes made to that object are seen by every instance
        /// built this way.
        /// </summary>
        public TitleIPartASchoolDesignationDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) {
                Configuration = Configuration.Default;
            } else {
                Configuration = configuration;
            }
            // Runs after either branch, so the factory always comes from whichever configuration
            // ended up assigned above.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reports the base URL as the underlying RestClient holds it, reached through ApiClient,
        /// rather than reading Configuration.BasePath; the two can only differ if ApiClient was set
        /// up from something else.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Every request reads this property twice, once for the null check and once to invoke it,
        /// and the multicast check runs on each read. A combined delegate would return only the
        /// last target's result, so a single returned Exception could be lost; the getter refuses
        /// that case.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList has one entry for a plain delegate; combining two factories
                // with += gives a length of 2 and the getter throws. A null value passes and is
                // returned, which turns off error mapping at every call site.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Any delegate is accepted here, including a multicast one; the
            // InvalidOperationException only appears on the next read, that is, during the next
            // request made through this instance.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// Returns a read-only view over the configuration's live header dictionary, not a
        /// snapshot: callers cannot add through it, but entries added to
        /// Configuration.DefaultHeader later show up in the returned object.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        /// <summary>
        /// Sends a DELETE for one resource and returns only status and headers; Data is always null
        /// because the reply body is never deserialized. Error statuses are reported as exceptions
        /// only if the factory produces one.
        /// </summary>
        public ApiResponse<Object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // The null check runs before any request state is built, so a missing id costs no
            // network call; an empty string is not null and passes through to the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->DeleteTitleIPartASchoolDesignationDescriptorById");
            // The braces mark a placeholder; the pathParams entry added below uses the same key
            // "id", and renaming one without the other would leave the placeholder unfilled.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the configuration's headers, so the Accept, If-Match and
            // Authorization entries added for this request stay out of the shared dictionary used
            // by later calls. The copy uses the default case-sensitive string comparer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file collections stay empty for this operation; they exist because CallApi
            // takes them in every call.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE carries no body here, so postBody stays null through the whole method.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is chosen and passed to CallApi even though this request has no body;
            // the same single JSON entry is offered in every operation of this class.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If SelectHeaderAccept returns null, no Accept header is added and the request goes
            // out with whatever the default headers contain.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException on an existing key, so a DefaultHeader entry
            // named exactly "Accept" makes this line throw before anything is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is known to be non-null after the check at the top, so the placeholder value is
            // always added; ParameterToString turns it into the text placed in the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when a value is given; without one the DELETE goes
            // out with no precondition header. Add throws if the defaults already hold an
            // "If-Match" key.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // The indexer overwrites rather than adds, so a token on the configuration replaces any
    // Authorization entry from DefaultHeader; a token "abc" yields "Bearer abc". With a null or
    // empty token the default headers' Authorization, if any, is sent unchanged.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            // The status code is read once here and reused for the returned ApiResponse, after the
            // factory has had its chance to throw.
            System.Net.HttpStatusCode statusCode = response.StatusCode;

            // When the factory is null no mapping happens, so every response, whatever its status,
            // is returned as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                // The name passed is the operation name without any WithHttpInfo or Async suffix,
                // and the asynchronous twin passes the same name, so one factory can treat both
                // paths alike.
                Exception exception = ExceptionFactory("DeleteTitleIPartASchoolDesignationDescriptorById", response);
                // A factory that returns null for this response lets the method go on and return
                // the status and headers.
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name; the third argument is null because this operation returns no body data.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full variant and discards its ApiResponse; validation errors and exceptions
        /// from the factory still surface through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Follows the same steps as the synchronous DELETE method, differing only in awaiting
        /// CallApiAsync; a change to one should be made to both so they keep sending identical
        /// requests.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // Thrown synchronously inside the async method, so callers see it as a faulted task
            // rather than as an exception at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->DeleteTitleIPartASchoolDesignationDescriptorById");
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy again, so concurrent async calls on the same instance never write
            // into one shared header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when supplied; Add throws if the copied defaults already contain
            // "If-Match".
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Overwrites any Authorization entry from the defaults whenever the token is non-empty,
    // exactly as the synchronous twin does.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            // Read after the awaited call completes, once the response object is available.
            System.Net.HttpStatusCode statusCode = response.StatusCode;

            // A null factory means this method never throws for a non-success status and returns
            // the status to the caller instead.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteTitleIPartASchoolDesignationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Same shape as the synchronous result: status, a header dictionary that throws on
            // duplicate names, and null data.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Keeps only the deserialized list from the full call; status code and headers are
        /// discarded, and any exception from the full call propagates unchanged.
        /// </summary>
        public List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete> DeletesTitleIPartASchoolDesignationDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> localVarResponse = DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Issues a GET on the deletes sub-path with paging and change-version filters; every
        /// argument is optional and only non-null ones reach the request. The reply body is
        /// deserialized into a list of deletion records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            // A fixed path with no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body, so postBody stays null.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so an offset of 0 is still sent. With offset 0 and limit 100,
            // the pairs for offset are appended before those for limit; with both null neither
            // appears.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are checked independently, so a caller can
            // send a lower bound alone, an upper bound alone, or both.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A totalCount of false is still sent because only null is skipped; leaving it null
            // omits the parameter entirely.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as the Use-Snapshot header rather than a query pair;
            // ParameterToString produces its text, and Add throws if the defaults already hold
            // that header name.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Set last among the headers, so no parameter above can replace the bearer token.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            // Captured before the factory check so the returned status matches the response the
            // factory saw.
            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name handed to the factory; it matches the one the asynchronous twin
                // uses.
                Exception exception = ExceptionFactory("DeletesTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns an object that is cast directly to the list type; a null result
            // becomes null Data, while an object of another type would make the cast throw
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>))
            );
        }

        /// <summary>
        /// Awaits the full asynchronous call and returns only its Data, which may be null if the
        /// body deserialized to nothing.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> localVarResponse = await DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the deletes query; builds the same query pairs and headers in the
        /// same order and awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null offsets are skipped, so 0 is sent, matching the synchronous method.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent, exactly as in the synchronous method.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header here too, never a query pair.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Same operation name as the synchronous twin, so one factory rule covers both.
                Exception exception = ExceptionFactory("DeletesTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same direct cast of the deserialized body as in the synchronous version, with
            // the same InvalidCastException case.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>))
            );

        }
        /// <summary>
        /// Returns only the deserialized list from the full query; all fifteen arguments are
        /// optional and forwarded in order.
        /// </summary>
        public List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors (int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            // Arguments are passed positionally, so the parameter order here must stay identical
            // to the full method's signature.
            ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> localVarResponse = GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Issues a GET on the collection path, turning each non-null argument into a query pair
        /// except useSnapshot, which becomes a header. With every argument null the request has no
        /// query string parameters and only the copied default headers plus Accept and
        /// Authorization.
        /// </summary>
        public ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            // The bare collection path, shared with the POST method further down.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // offset and limit are added independently of pageToken and pageSize; the code does
            // not choose between the two paging styles, so passing all four sends all four.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so only null is skipped; an empty string is still sent as a
            // parameter.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Change-version bounds work as in the deletes query: each one is sent only if given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each field filter is added only when non-null; with codeValue given and description
            // null, only the codeValue pairs appear.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // The DateTime values are turned into text inside ParameterToKeyValuePairs, so the
            // date format on the wire is decided there, not here.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id methods where it fills
            // the path placeholder.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The argument is named _namespace because namespace is a C# keyword; the query key
            // sent is still "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is added as a header; a default header with the same name makes Add
            // throw.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Overwrites any default Authorization whenever a token is configured.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees this operation name for both the synchronous and asynchronous
                // list queries.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list and cast directly; a null deserialization
            // result gives null Data.
            return new ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartASchoolDesignationDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartASchoolDesignationDescriptor>))
            );
        }

        /// <summary>
        /// Awaits the full asynchronous list query and returns only its Data; all arguments are
        /// forwarded in order.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
             // Positional forwarding, so argument order must stay aligned with the full
             // asynchronous method's signature.
             ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> localVarResponse = await GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the collection query; builds the same query pairs, in the same
        /// order, and awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Both paging styles may be sent together, as in the synchronous version.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Field filters are sent only when non-null, exactly as in the synchronous method.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // A query filter, not a path segment, here as well.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent under the key "namespace" even though the argument name carries a leading
            // underscore.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot goes into the headers, not the query.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Shares its operation name with the synchronous list query.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same direct cast of the deserialized list as in the synchronous version.
            return new ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartASchoolDesignationDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartASchoolDesignationDescriptor>))
            );

        }
        /// <summary>
        /// Fetches one resource by id and returns only the deserialized object.
        /// </summary>
        public RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?))
        {
            ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> localVarResponse = GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GETs a single resource by filling the id placeholder; optional If-None-Match and
        /// Use-Snapshot headers are added only when supplied, and the body is deserialized into a
        /// single object.
        /// </summary>
        public ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?))
        {
            // Rejected before the request is built; an empty id is not null and passes.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->GetTitleIPartASchoolDesignationDescriptorsById");
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added, because the null case was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when a value is given; Add throws if the defaults already
            // contain that header name.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot choice again travels as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // The bearer token overwrites any Authorization from DefaultHeader.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name used by both the synchronous and asynchronous by-id methods.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a single object and casts it directly; a null result leaves
            // Data null, and the status code is still returned for the caller to inspect.
            return new ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartASchoolDesignationDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartASchoolDesignationDescriptor)));
        }

        /// <summary>
        /// Awaits the full by-id call and returns only the object.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?))
        {
             // Any exception from validation or from the factory surfaces when this await
             // completes.
             ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> localVarResponse = await GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the by-id GET; same headers in the same order, awaiting
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?))
        {
            // Thrown inside the async method, so callers observe it as a faulted task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->GetTitleIPartASchoolDesignationDescriptorsById");
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added because id was checked above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only if supplied, as in the synchronous version.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Header, not query, as everywhere else in this class.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Same operation name as the synchronous by-id method.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization with the same direct cast as the synchronous version.
            return new ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartASchoolDesignationDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartASchoolDesignationDescriptor)));

        }
        /// <summary>
        /// Returns only the deserialized InlineResponse200 from the partitions request; all eleven
        /// arguments are optional and forwarded in order.
        /// </summary>
        public InlineResponse200 GetTitleIPartASchoolDesignationDescriptorsPartitions (int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            // Positional forwarding, so the argument order must match the full method's signature.
            ApiResponse<InlineResponse200> localVarResponse = GetTitleIPartASchoolDesignationDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the partitions sub-path with the same field filters as the collection query but
        /// without offset, limit, pageToken, pageSize or totalCount, and with a number argument
        /// instead; the body is deserialized into InlineResponse200.
        /// </summary>
        public ApiResponse<InlineResponse200> GetTitleIPartASchoolDesignationDescriptorsPartitionsWithHttpInfo (int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            // A fixed path, so no path parameters are added.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is sent only when non-null; a value of 0 is still sent.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Change-version bounds are independent here as in the other queries.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Field filters follow the same rule as the collection query: each one goes out only
            // when non-null.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent under "namespace", since the C# argument cannot use the keyword as its name.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot goes into the headers; a matching default header makes Add throw.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name the factory receives for both partitions methods.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body directly to InlineResponse200; a null result leaves Data
            // null.
            return new ApiResponse<InlineResponse200>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Awaits the full asynchronous partitions call and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetTitleIPartASchoolDesignationDescriptorsPartitionsAsync (int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
             // Arguments are forwarded positionally in signature order.
             ApiResponse<InlineResponse200> localVarResponse = await GetTitleIPartASchoolDesignationDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the partitions request, building the same query pairs in the same
        /// order and awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTitleIPartASchoolDesignationDescriptorsPartitionsAsyncWithHttpInfo (int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?))
        {
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is skipped only when null, matching the synchronous version.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Snapshot flag as a header, not a query pair.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Shares the operation name with the synchronous partitions method.
                Exception exception = ExceptionFactory("GetTitleIPartASchoolDesignationDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same direct cast to InlineResponse200 as the synchronous version.
            return new ApiResponse<InlineResponse200>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }
        /// <summary>
        /// Returns only the list of key-change records from the full call.
        /// </summary>
        public List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange> KeyChangesTitleIPartASchoolDesignationDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            // Forwards all six optional arguments in order and drops status and headers.
            ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> localVarResponse = KeyChangesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GETs the keyChanges sub-path with the same paging and change-version arguments as the
        /// deletes query; only the path and the element type of the returned list differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            // Fixed sub-path, so pathParams stays empty.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so offset 0 and limit 0 are both sent when given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Either change-version bound may be sent without the other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is sent; only null omits it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot becomes the Use-Snapshot header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Applied after every parameter so nothing above can replace the bearer value.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives this name for both key-change methods.
                Exception exception = ExceptionFactory("KeyChangesTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body directly to a list of key-change records; a null result
            // becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>))
            );
        }

        /// <summary>
        /// Awaits the full asynchronous key-change call and returns only the list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
             // Exceptions from the full call surface here when the await completes.
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> localVarResponse = await KeyChangesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous twin of the key-change query, with the same pairs in the same order and an
        /// awaited CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?))
        {
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging pairs are added in the same order as in the synchronous method.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds are independent, as in the synchronous method.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot flag as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Same operation name as the synchronous key-change method.
                Exception exception = ExceptionFactory("KeyChangesTitleIPartASchoolDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same direct cast of the deserialized list as in the synchronous version.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>(
                (int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>))
            );

        }
        /// <summary>
        /// POSTs a serialized model to the collection path and returns status and headers; Data is
        /// always null because the reply body is not deserialized.
        /// </summary>
        public ApiResponse<Object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor)
        {
            // verify the required parameter 'titleIPartASchoolDesignationDescriptor' is set
            if (titleIPartASchoolDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartASchoolDesignationDescriptor' when calling TitleIPartASchoolDesignationDescriptorsApi->PostTitleIPartASchoolDesignationDescriptor");
            // The same collection path the list query uses; the POST method is what distinguishes
            // the request.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced by the serialized model below.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is non-null here because of the check above, so this branch serializes it
            // with ApiClient.Serialize and that output becomes the request body.
            if (titleIPartASchoolDesignationDescriptor != null && titleIPartASchoolDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartASchoolDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartASchoolDesignationDescriptor; // byte array
            }

            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Set after the body is prepared; the order does not matter for the request, but the token
    // still overwrites any default Authorization entry.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the asynchronous POST.
                Exception exception = ExceptionFactory("PostTitleIPartASchoolDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null here; callers learn the outcome only from the status code, the headers,
            // or an exception raised by the factory.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full asynchronous POST and discards its ApiResponse; exceptions still reach
        /// the caller through the task.
        /// </summary>
        public async System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor)
        {
             await PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(titleIPartASchoolDesignationDescriptor);

        }

        /// <summary>
        /// Asynchronous twin of the POST: same validation, same serialization, awaiting
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor)
        {
            // verify the required parameter 'titleIPartASchoolDesignationDescriptor' is set
            if (titleIPartASchoolDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartASchoolDesignationDescriptor' when calling TitleIPartASchoolDesignationDescriptorsApi->PostTitleIPartASchoolDesignationDescriptor");
            // Collection path, as in the synchronous POST.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Non-null after the check above, so the model is serialized here exactly as in the
            // synchronous version.
            if (titleIPartASchoolDesignationDescriptor != null && titleIPartASchoolDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartASchoolDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartASchoolDesignationDescriptor; // byte array
            }

            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Same operation name as the synchronous POST.
                Exception exception = ExceptionFactory("PostTitleIPartASchoolDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous POST.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }
        /// <summary>
        /// PUTs a serialized model to the path of one resource; id and model are both required,
        /// If-Match is optional. Data in the result is always null.
        /// </summary>
        public ApiResponse<Object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->PutTitleIPartASchoolDesignationDescriptor");
            // verify the required parameter 'titleIPartASchoolDesignationDescriptor' is set
            if (titleIPartASchoolDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartASchoolDesignationDescriptor' when calling TitleIPartASchoolDesignationDescriptorsApi->PutTitleIPartASchoolDesignationDescriptor");
            // The placeholder is filled from the pathParams entry with the key "id" added below.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the first check, so the path value is always supplied.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given; Add throws if the default headers
            // already contain it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is known to be non-null after the second check, so it is serialized into
            // the body.
            if (titleIPartASchoolDesignationDescriptor != null && titleIPartASchoolDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartASchoolDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartASchoolDesignationDescriptor; // byte array
            }

            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // Overwrites any default Authorization when a token is configured.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the asynchronous PUT.
                Exception exception = ExceptionFactory("PutTitleIPartASchoolDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; the PUT reply body is not read into Data.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full asynchronous PUT and drops its ApiResponse; failures still propagate
        /// through the task.
        /// </summary>
        public async System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null)
        {
             // Forwards the arguments in the order id, model, ifMatch, matching the full method's
             // signature.
             await PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(id, titleIPartASchoolDesignationDescriptor, ifMatch);

        }

        /// <summary>
        /// Asynchronous twin of the PUT. The checks run in the order id, then model, so if both are
        /// null the reported error names id.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartASchoolDesignationDescriptorsApi->PutTitleIPartASchoolDesignationDescriptor");
            // verify the required parameter 'titleIPartASchoolDesignationDescriptor' is set
            if (titleIPartASchoolDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartASchoolDesignationDescriptor' when calling TitleIPartASchoolDesignationDescriptorsApi->PutTitleIPartASchoolDesignationDescriptor");
            // Same placeholder path as the synchronous PUT.
            var path = "/ralvobex/titleIPartASchoolDesignationDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added because id was checked at the top.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional header, as in the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is non-null here, so it is serialized into the request body.
            if (titleIPartASchoolDesignationDescriptor != null && titleIPartASchoolDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartASchoolDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartASchoolDesignationDescriptor; // byte array
            }

            // authentication (OAuth2 - authorizationCode) required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
{
    // The bearer token replaces any default Authorization entry.
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
}

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
  httpContentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;

            if (ExceptionFactory != null) {
                // Same operation name as the synchronous PUT, so one factory rule covers both
                // paths.
                Exception exception = ExceptionFactory("PutTitleIPartASchoolDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous PUT.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }
    }
}
