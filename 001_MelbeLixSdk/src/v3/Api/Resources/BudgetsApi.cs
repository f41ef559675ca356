/*
 * Wraps the HTTP endpoints for the budget resource as pairs of synchronous and asynchronous
 * methods over Configuration.ApiClient. The endpoints cover delete by id, listing deleted entries,
 * a filtered list, get by id, create and replace. Each public method without "WithHttpInfo"
 * delegates to its WithHttpInfo twin. That twin checks required arguments, builds headers, query
 * parameters and path parameters, then calls Send or SendAsync, which add the bearer token and
 * call CallApi. The response goes through ThrowIfFailed before its status, headers and any
 * deserialized body are wrapped in an ApiResponse. Configuration and ExceptionFactory are the only
 * shared state, and they are read again on every call.
 */
namespace MelbeLix.Sdk.v3.Api.Resources {
    /// <summary>
    /// One instance can serve many calls, because each request builds its own header, query and
    /// path collections and keeps nothing between calls beyond Configuration and the exception
    /// factory.
    /// </summary>
    public class BudgetsApi : IBudgetsApi, MelbeLix.Sdk.Client.IApiAccessor {
        /// <summary>
        /// The initial lambda returns null for every response, which ThrowIfFailed treats as
        /// success; both constructors replace it with Configuration.DefaultExceptionFactory before
        /// any request can be sent.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a fresh Configuration that has only BasePath set, so default headers and the
        /// access token start from whatever that new object holds, not from Configuration.Default.
        /// </summary>
        public BudgetsApi(string basePath) {
            Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, which is also the default, falls back to Configuration.Default; any
        /// non-null configuration is used as given, without copying.
        /// </summary>
        public BudgetsApi(MelbeLix.Sdk.Client.Configuration configuration = null) {
            if (configuration == null) {
                Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            } else {
                Configuration = configuration;
            }
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient, so the result shows
        /// the address requests are actually sent to, not a separately stored base path string.
        /// </summary>
        public string GetBasePath() {
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(string basePath) {
        }

        /// <summary>
        /// Every helper reads this property at call time, so assigning a different Configuration
        /// changes headers, token, client and serialization for all later requests made by this
        /// instance.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// The setter accepts any delegate, including null and multicast ones; the check happens
        /// only on read, so a combined delegate makes every later request fail in ThrowIfFailed.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory {
            get {
                // A multicast delegate would return only the last handler's exception, so combined
                // factories are rejected with InvalidOperationException rather than having earlier
                // handlers' results silently dropped.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
                    throw new System.InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<string, string> DefaultHeader() {
            // ReadOnlyDictionary wraps the configuration's dictionary instead of copying it, so
            // later additions to Configuration.DefaultHeader show through this view even though
            // callers cannot write to it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }

        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) {
            // Forwards straight to the configuration, so the header is added to every later
            // request from any API object sharing this Configuration.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Flattens response headers into a dictionary keyed by name with the default,
        /// case-sensitive comparer; ToDictionary throws ArgumentException if the response carries
        /// two headers with exactly the same name.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> HeadersOf(RestSharp.IRestResponse response) {
            return System.Linq.Enumerable.ToDictionary(response.Headers, x => x.Name, x => x.Value.ToString());
        }

        /// <summary>
        /// Reads ExceptionFactory through its getter, so the multicast check runs here on every
        /// call; a null factory or a null result lets the caller go on and build its ApiResponse.
        /// </summary>
        private void ThrowIfFailed(string methodName, RestSharp.IRestResponse response) {
            // Every public operation calls this after the response arrives and before Deserialize,
            // so a response the factory rejects is never deserialized and the caller gets the
            // exception instead of data.
            if (ExceptionFactory != null) {
                System.Exception exception = ExceptionFactory(methodName, response);
                if (exception != null) {
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Copies Configuration.DefaultHeader into a new dictionary so that the Accept, If-Match,
        /// If-None-Match and Authorization entries added per request never reach the shared
        /// configuration.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> CreateHeaderParams() {
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<string, string>(Configuration.DefaultHeader);
            string[] localVarHttpHeaderAccepts = new string[] { "application/json" };
            // The only offered type is JSON; if the client returns null, no Accept header is sent.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) {
                // Add, not the indexer, is used, so an exact "Accept" key already present in the
                // default headers makes this throw ArgumentException before any request is sent.
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);
            }
            return localVarHeaderParams;
        }

        /// <summary>
        /// Every operation asks for this content type, including GET and DELETE calls that send no
        /// body, and passes it on to CallApi unchanged.
        /// </summary>
        private string SelectContentType() {
            string[] localVarHttpContentTypes = new string[] { "application/json" };
            return Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
        }

        private void AddAuthorization(System.Collections.Generic.Dictionary<string, string> localVarHeaderParams) {
            // A null or empty token leaves the headers untouched, so any Authorization entry
            // copied from the default headers is sent as it is.
            if (!string.IsNullOrEmpty(Configuration.AccessToken)) {
                // The indexer overwrites an Authorization value copied from the default headers,
                // so a non-empty AccessToken always wins; for a token "abc" the header becomes
                // "Bearer abc".
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }
        }

        /// <summary>
        /// Callers reject a null budget before calling this, so in practice the budget is always
        /// serialized by the client, and the serialized result becomes the request body.
        /// </summary>
        private object SerializeBody(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget) {
            if (budget != null && budget.GetType() != typeof(byte[])) {
                return Configuration.ApiClient.Serialize(budget);
            }
            return budget;
        }

        /// <summary>
        /// Each value is added only when it has a value, in the fixed order offset, limit,
        /// minChangeVersion, maxChangeVersion; for example offset 25 with limit null yields only
        /// the offset pair.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> CreatePagingQueryParams(int? offset, int? limit, int? minChangeVersion, int? maxChangeVersion) {
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            if (offset.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            return localVarQueryParams;
        }

        /// <summary>
        /// Starts from the paging list and appends the filters in declaration order. Nullable value
        /// types are added when HasValue is true, and strings when they are not null. So
        /// accountIdentifier "" is still sent as an empty parameter, while id null is left out.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> CreateGetBudgetsQueryParams(int? offset, int? limit, int? minChangeVersion, int? maxChangeVersion, bool? totalCount, System.DateTime? asOfDate, string accountIdentifier, int? educationOrganizationId, int? fiscalYear, double? amount, string id) {
            var localVarQueryParams = CreatePagingQueryParams(offset, limit, minChangeVersion, maxChangeVersion);
            if (totalCount.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (asOfDate.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "asOfDate", asOfDate));
            if (accountIdentifier != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "accountIdentifier", accountIdentifier));
            if (educationOrganizationId.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId));
            if (fiscalYear.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "fiscalYear", fiscalYear));
            if (amount.HasValue) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "amount", amount));
            if (id != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
            return localVarQueryParams;
        }

        /// <summary>
        /// Returns an empty dictionary for a null id, but every caller throws on a null id first,
        /// so in practice the dictionary holds one "id" entry that fills the {id} placeholder in
        /// the path.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> CreateIdPathParams(string id) {
            var localVarPathParams = new System.Collections.Generic.Dictionary<string, string>();
            if (id != null) {
                localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            }
            return localVarPathParams;
        }

        /// <summary>
        /// AddAuthorization writes into the caller's header dictionary itself. The two new empty
        /// dictionaries fill the slots between headers and path parameters, because no operation
        /// here sends those kinds of data.
        /// </summary>
        private RestSharp.IRestResponse Send(string path, RestSharp.Method method, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> queryParams, object postBody, System.Collections.Generic.Dictionary<string, string> headerParams, System.Collections.Generic.Dictionary<string, string> pathParams, string contentType) {
            AddAuthorization(headerParams);
            // The cast assumes CallApi returns a RestSharp response; the resulting object is what
            // ThrowIfFailed, HeadersOf and Deserialize later read.
            return (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(path, method, queryParams, postBody, headerParams,
                new System.Collections.Generic.Dictionary<string, string>(),
                new System.Collections.Generic.Dictionary<string, RestSharp.FileParameter>(),
                pathParams, contentType);
        }

        /// <summary>
        /// Mirrors Send, but awaits CallApiAsync; the token is read when the method starts, so a
        /// token change made after that point affects only later calls.
        /// </summary>
        private async System.Threading.Tasks.Task<RestSharp.IRestResponse> SendAsync(string path, RestSharp.Method method, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> queryParams, object postBody, System.Collections.Generic.Dictionary<string, string> headerParams, System.Collections.Generic.Dictionary<string, string> pathParams, string contentType) {
            AddAuthorization(headerParams);
            return (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(path, method, queryParams, postBody, headerParams,
                new System.Collections.Generic.Dictionary<string, string>(),
                new System.Collections.Generic.Dictionary<string, RestSharp.FileParameter>(),
                pathParams, contentType);
        }

        /// <summary>
        /// Discards the ApiResponse, so success is silent and failure is seen only as an exception
        /// from the argument check or ThrowIfFailed.
        /// </summary>
        public void DeleteBudgetById(string id, string ifMatch = null) {
            DeleteBudgetByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The argument check throws an ApiException with code 400 on the client side, so a null id
        /// never produces a network request.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<object> DeleteBudgetByIdWithHttpInfo(string id, string ifMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->DeleteBudgetById");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            // The precondition header is added after the base headers are built. A default header
            // with the exact key "If-Match" makes this Add throw ArgumentException.
            if (ifMatch != null) {
                localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // DELETE sends no query parameters and no body; only the path parameter and headers
            // shape the request.
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets/{id}", RestSharp.Method.DELETE,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), null, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("DeleteBudgetById", localVarResponse);
            // The data slot is null because this endpoint's response is not deserialized; only the
            // status code and headers reach the caller.
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }

        /// <summary>
        /// Awaits the twin and drops its result, so errors surface when the returned task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteBudgetByIdAsync(string id, string ifMatch = null) {
            await DeleteBudgetByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Because this method is async, the null-id ApiException is stored in the returned task
        /// and raised only when the task is awaited, not at the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteBudgetByIdAsyncWithHttpInfo(string id, string ifMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->DeleteBudgetById");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            if (ifMatch != null) {
                localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            }
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets/{id}", RestSharp.Method.DELETE,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), null, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("DeleteBudgetById", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }

        /// <summary>
        /// Returns just the deserialized list and throws away the status code and headers kept by
        /// the WithHttpInfo variant.
        /// </summary>
        public System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget> DeletesBudgets(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null) {
            return DeletesBudgetsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion).Data;
        }

        /// <summary>
        /// Sends a GET to the deletes path with only the four paging parameters and an empty path
        /// dictionary, so no placeholder is filled.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>> DeletesBudgetsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null) {
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarQueryParams = CreatePagingQueryParams(offset, limit, minChangeVersion, maxChangeVersion);
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets/deletes", RestSharp.Method.GET,
                localVarQueryParams, null, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("DeletesBudgets", localVarResponse);
            // Deserialize runs only after ThrowIfFailed has passed, and its result is cast to a
            // list of RalvoBexBudget, which becomes the Data of the response.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>(localVarStatusCode, HeadersOf(localVarResponse),
                (System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)));
        }

        /// <summary>
        /// Async counterpart that unwraps Data after awaiting the full response.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>> DeletesBudgetsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null) {
            return (await DeletesBudgetsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion)).Data;
        }

        /// <summary>
        /// Mirrors the synchronous variant step for step, with SendAsync in place of Send.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>> DeletesBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null) {
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarQueryParams = CreatePagingQueryParams(offset, limit, minChangeVersion, maxChangeVersion);
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets/deletes", RestSharp.Method.GET,
                localVarQueryParams, null, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("DeletesBudgets", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>(localVarStatusCode, HeadersOf(localVarResponse),
                (System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)));
        }

        /// <summary>
        /// All eleven parameters are optional; calling with none sends a GET with an empty query
        /// string.
        /// </summary>
        public System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget> GetBudgets(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null) {
            return GetBudgetsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, amount, id).Data;
        }

        /// <summary>
        /// Uses the larger query builder, so paging and the resource filters share one list in a
        /// fixed order before the GET is sent.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>> GetBudgetsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null) {
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarQueryParams = CreateGetBudgetsQueryParams(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, amount, id);
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets", RestSharp.Method.GET,
                localVarQueryParams, null, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("GetBudgets", localVarResponse);
            // The deserialized list is cast the same way as for the deletes endpoint, and it is
            // built only when the exception factory returned null.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>(localVarStatusCode, HeadersOf(localVarResponse),
                (System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)));
        }

        /// <summary>
        /// Async form that returns only the list once the full response has been awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>> GetBudgetsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null) {
            return (await GetBudgetsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, amount, id)).Data;
        }

        /// <summary>
        /// Mirrors the synchronous variant; the same query list is built before the await, so
        /// argument errors in building it surface on the task.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>> GetBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, System.DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amount = null, string id = null) {
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarQueryParams = CreateGetBudgetsQueryParams(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, amount, id);
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets", RestSharp.Method.GET,
                localVarQueryParams, null, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("GetBudgets", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>>(localVarStatusCode, HeadersOf(localVarResponse),
                (System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>)));
        }

        /// <summary>
        /// Returns only the single deserialized budget from the full response.
        /// </summary>
        public MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget GetBudgetsById(string id, string ifNoneMatch = null) {
            return GetBudgetsByIdWithHttpInfo(id, ifNoneMatch).Data;
        }

        /// <summary>
        /// A null id is rejected with a 400 ApiException before any header or path work is done.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget> GetBudgetsByIdWithHttpInfo(string id, string ifNoneMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->GetBudgetsById");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            // The If-None-Match value is added with Add, so an identical key in the default
            // headers throws ArgumentException instead of being replaced.
            if (ifNoneMatch != null) {
                localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            }
            // GET on the id path with an empty query list and no body; the path parameter fills
            // {id}.
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets/{id}", RestSharp.Method.GET,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), null, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("GetBudgetsById", localVarResponse);
            // Deserializes one RalvoBexBudget, not a list, only after ThrowIfFailed has accepted
            // the response.
            return new MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>(localVarStatusCode, HeadersOf(localVarResponse),
                (MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget)Configuration.ApiClient.Deserialize(localVarResponse, typeof(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget)));
        }

        /// <summary>
        /// Async form that awaits the full response and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget> GetBudgetsByIdAsync(string id, string ifNoneMatch = null) {
            return (await GetBudgetsByIdAsyncWithHttpInfo(id, ifNoneMatch)).Data;
        }

        /// <summary>
        /// Async mirror; the null-id exception is raised when the returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>> GetBudgetsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->GetBudgetsById");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            if (ifNoneMatch != null) {
                localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            }
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets/{id}", RestSharp.Method.GET,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), null, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("GetBudgetsById", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget>(localVarStatusCode, HeadersOf(localVarResponse),
                (MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget)Configuration.ApiClient.Deserialize(localVarResponse, typeof(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget)));
        }

        /// <summary>
        /// Drops the ApiResponse; a rejected response is seen only as an exception from
        /// ThrowIfFailed.
        /// </summary>
        public void PostBudget(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget) {
            PostBudgetWithHttpInfo(budget);
        }

        /// <summary>
        /// The budget is required, and a null value is rejected on the client side with code 400
        /// before serialization.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<object> PostBudgetWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget) {
            if (budget == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'budget' when calling BudgetsApi->PostBudget");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            // The body is serialized once and handed to Send; POST uses no path parameters, so the
            // new record is addressed by the collection path alone.
            object localVarPostBody = SerializeBody(budget);
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets", RestSharp.Method.POST,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), localVarPostBody, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("PostBudget", localVarResponse);
            // No response body is deserialized for a create, so Data is null and only the status
            // code and headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }

        /// <summary>
        /// Async counterpart that discards the result after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task PostBudgetAsync(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget) {
            await PostBudgetAsyncWithHttpInfo(budget);
        }

        /// <summary>
        /// Mirrors the synchronous create, with SendAsync in place of Send.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostBudgetAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget) {
            if (budget == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'budget' when calling BudgetsApi->PostBudget");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            object localVarPostBody = SerializeBody(budget);
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets", RestSharp.Method.POST,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), localVarPostBody, localVarHeaderParams, new System.Collections.Generic.Dictionary<string, string>(), localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("PostBudget", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }

        /// <summary>
        /// Both id and budget are required; ifMatch is optional and, when given, becomes an
        /// If-Match header.
        /// </summary>
        public void PutBudget(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget, string ifMatch = null) {
            PutBudgetWithHttpInfo(id, budget, ifMatch);
        }

        /// <summary>
        /// Checks run in order id then budget, so a call missing both reports the missing id.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<object> PutBudgetWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget, string ifMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->PutBudget");
            }
            if (budget == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'budget' when calling BudgetsApi->PutBudget");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            if (ifMatch != null) {
                localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            }
            // The body is serialized after the headers and path parameters are built, so a failure
            // in header building stops the call before serialization.
            object localVarPostBody = SerializeBody(budget);
            // PUT targets the id path with both a body and path parameters, the only operation
            // here that sends both.
            RestSharp.IRestResponse localVarResponse = Send("/ralvobex/budgets/{id}", RestSharp.Method.PUT,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), localVarPostBody, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("PutBudget", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }

        /// <summary>
        /// Async form that awaits the full response and discards it.
        /// </summary>
        public async System.Threading.Tasks.Task PutBudgetAsync(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget, string ifMatch = null) {
            await PutBudgetAsyncWithHttpInfo(id, budget, ifMatch);
        }

        /// <summary>
        /// Async mirror of the replace call; both argument checks surface through the returned
        /// task.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutBudgetAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexBudget budget, string ifMatch = null) {
            if (id == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BudgetsApi->PutBudget");
            }
            if (budget == null) {
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'budget' when calling BudgetsApi->PutBudget");
            }
            string localVarHttpContentType = SelectContentType();
            var localVarHeaderParams = CreateHeaderParams();
            var localVarPathParams = CreateIdPathParams(id);
            if (ifMatch != null) {
                localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            }
            object localVarPostBody = SerializeBody(budget);
            RestSharp.IRestResponse localVarResponse = await SendAsync("/ralvobex/budgets/{id}", RestSharp.Method.PUT,
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>(), localVarPostBody, localVarHeaderParams, localVarPathParams, localVarHttpContentType);
            int localVarStatusCode = (int)localVarResponse.StatusCode;
            ThrowIfFailed("PutBudget", localVarResponse);
            return new MelbeLix.Sdk.Client.ApiResponse<object>(localVarStatusCode, HeadersOf(localVarResponse), null);
        }
    }
}
