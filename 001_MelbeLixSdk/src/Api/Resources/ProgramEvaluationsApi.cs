/*
 * Exposes the programEvaluations REST resource as typed calls: delete by id, list, fetch by id,
 * partitions, deletes, key changes, create and update. Each operation has a payload-only form and
 * a WithHttpInfo form that also returns status and headers, each in sync and async flavors, and
 * the short forms forward to the WithHttpInfo ones. A WithHttpInfo method builds fresh parameter
 * collections seeded from Configuration.DefaultHeader, adds only non-null arguments, attaches a
 * bearer token if configured, sends through Configuration.ApiClient, lets ExceptionFactory turn
 * the response into an exception, then deserializes any body. Configuration and ExceptionFactory
 * are the only shared state, read on every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Each request method allocates its own path, query, header, form and file collections, so two
    /// calls on one instance never see each other's parameters. What they do share is the
    /// Configuration property and the ExceptionFactory delegate, and both are read again at every
    /// call rather than cached per operation.
    /// </summary>
    public class ProgramEvaluationsApi : IProgramEvaluationsApi, IApiAccessor
    {
        /// <summary>
        /// Backing field for ExceptionFactory. The initial lambda returns null for any response,
        /// which means "raise nothing", but both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before the instance can be used, so this lambda
        /// only matters if the constructors change.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a brand-new Configuration with only BasePath set, instead of falling back to
        /// Configuration.Default as the other constructor does; default headers and access token
        /// therefore start out as whatever a freshly constructed Configuration holds.
        /// </summary>
        public ProgramEvaluationsApi(String basePath)
        {
            Configuration = new Configuration { BasePath = basePath };

            // The factory is captured once, at construction; if the configuration's default
            // factory is swapped later, this instance keeps the old one unless ExceptionFactory is
            // assigned again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or no argument, selects Configuration.Default; any other value is used as
        /// given, so changes a caller makes to that object afterwards (headers, token, client) show
        /// up in this instance's later requests.
        /// </summary>
        public ProgramEvaluationsApi(Configuration configuration = null)
        {
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // Same capture as in the string constructor: the factory is taken at construction time
            // and not looked up per request.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestClient inside Configuration.ApiClient, so it reports the
        /// address that client targets, not a value stored on this class. ToString is called on the
        /// URL directly, so a null BaseUrl would throw NullReferenceException here.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Request methods reach ApiClient, DefaultHeader and AccessToken through this property at
        /// the moment they run; assigning a different Configuration between calls redirects all
        /// later calls without rebuilding this object, while setting it to null makes the next call
        /// throw NullReferenceException.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Used by every request method after the response arrives, with the operation name and the
        /// raw response: a non-null return is thrown, a null return lets the method go on to build
        /// its result. With the property set to null that step is skipped, so every response,
        /// whatever its status, goes straight on to deserialization.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate runs each handler but yields only the last
                // handler's return value, so combined delegates are refused with
                // InvalidOperationException. Because request methods read this getter only after
                // CallApi returns, such a delegate makes each request fail after the HTTP exchange
                // has already happened.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Reaching here means the delegate is null or has exactly one target; null is
                // returned as is and callers check for it.
                return _exceptionFactory;
            }
            // Assignment does no validation: a combined delegate is only caught later by the
            // getter, and null is accepted and disables raising exceptions from responses.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary, which is a read-only view
        /// over the same dictionary rather than a copy, so headers added later through
        /// Configuration still appear in the object returned here.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Configuration is read at call time, so if it has been replaced the view is over the
            // new configuration's headers, not those present at construction.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader; whatever that stores is copied into the
        /// header dictionary of every request built afterwards, because each request seeds its
        /// headers from Configuration.DefaultHeader.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This instance keeps no header state of its own, so the call goes straight to the
            // shared configuration; other API objects using the same Configuration see the header
            // too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends the delete and throws away the ApiResponse, so the caller learns of failure only
        /// through an exception, either the 400 ApiException for a null id or whatever
        /// ExceptionFactory returns.
        /// </summary>
        public void DeleteProgramEvaluationById (string id, string ifMatch = null)
        {
             // The ApiResponse with status and headers is dropped here; callers that need the
             // status code use the WithHttpInfo form instead.
             DeleteProgramEvaluationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Validates id, puts it in the {id} path slot, adds If-Match when given, issues a DELETE
        /// with no body and returns the status and headers. Data is null because nothing from the
        /// response body is read for this operation.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteProgramEvaluationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->DeleteProgramEvaluationById");

            // The {id} token is a placeholder whose name matches the "id" key added to pathParams
            // below; renaming one without the other breaks the pairing.
            var path_ = "/ralvobex/programEvaluations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary keeps per-request additions such as
            // Accept and If-Match out of the shared configuration. Because those are added with
            // Add, a default header already named Accept or If-Match makes Add throw
            // ArgumentException before anything is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file collections stay empty for every operation in this class; they are
            // passed to CallApi unfilled.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Remains null for the delete, so CallApi is given no request body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The only offered type is application/json; the selected value is passed to CallApi
            // even though this DELETE carries no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The null check covers SelectHeaderAccept returning null; in that case no Accept
            // header is added by this method.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The throw above guarantees id is non-null by now; ParameterToString converts it
            // before it is stored under the "id" path key. After the headers below, Authorization
            // is set with the indexer, not Add, so it replaces any Authorization copied from
            // DefaultHeader; with a token "abc" the header is "Bearer abc", and a null or empty
            // token sends none.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when the caller supplies a value; an empty string is not
            // null, so it is still sent as an empty header value.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Casting HttpStatusCode to int gives the numeric code, for example 204; it is taken
            // before ExceptionFactory runs but only used in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Both the null check and the call go through the ExceptionFactory getter, so the
            // multicast guard runs twice per request; the operation name passed first lets a
            // single factory tell operations apart.
            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("DeleteProgramEvaluationById", response);
                // Only a non-null result is thrown; null means the factory accepted the response
                // and the method continues to build its result.
                if (exception != null) throw exception;
            }

            // Headers are flattened by name, each value turned into text with ToString.
            // ToDictionary needs distinct keys, so a response carrying two headers with the same
            // name throws ArgumentException here.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its ApiResponse, the async counterpart of
        /// DeleteProgramEvaluationById.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteProgramEvaluationByIdAsync (string id, string ifMatch = null)
        {
             await DeleteProgramEvaluationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Same steps as the synchronous delete, with the send awaited through CallApiAsync.
        /// Because the method is async, the 400 ApiException for a null id is stored in the
        /// returned task and surfaces when the task is awaited, not at the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramEvaluationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->DeleteProgramEvaluationById");

            var path_ = "/ralvobex/programEvaluations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call like the synchronous version, so concurrent async requests on one
            // instance do not share a header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Computed only after the id check, so a null id throws before ApiClient is touched.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id check above has already run, so this path key is always filled before the
            // awaited send.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries an entity tag in HTTP; the value is not checked or quoted here,
            // only converted with ParameterToString and sent when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Read after the await completes; any exception thrown by CallApiAsync itself
            // propagates before this line and skips ExceptionFactory entirely.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("DeleteProgramEvaluationById", response);
                // Same operation name as the synchronous form, so a factory cannot tell sync and
                // async calls apart by name.
                if (exception != null) throw exception;
            }

            // Data is null, as in the synchronous delete; the task completes with status and
            // headers only.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Returns only the deserialized list from DeletesProgramEvaluationsWithHttpInfo; status
        /// code and headers are discarded.
        /// </summary>
        public List<TrackedChangesRalvoBexProgramEvaluationDelete> DeletesProgramEvaluations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // All six arguments are passed positionally, so the WithHttpInfo signature must keep
             // the same order and types.
             ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationDelete>> localVarResponse = DeletesProgramEvaluationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Lists tracked deletions. No argument is required; each non-null filter becomes query
        /// entries, except useSnapshot, which becomes a header. With every argument null the
        /// request is a bare GET on the deletes path carrying only default, Accept and
        /// Authorization headers.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexProgramEvaluationDelete> > DeletesProgramEvaluationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty for this operation.
            var path_ = "/ralvobex/programEvaluations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Seeded from the defaults as everywhere else; a default named Use-Snapshot or Accept
            // would clash with the Add calls below.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so offset 0 is still sent. ParameterToKeyValuePairs is given
            // an empty first argument and the name "offset", and returns a collection of pairs,
            // which is why AddRange is used instead of Add.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is forwarded as given; no range check happens here, so 0 or a negative value
            // reaches the server unchanged.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are added independently; nothing here checks
            // their order, so min 500 with max 100 is still sent as two separate filters.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool: false is sent just like true, since only null is left out.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a request header rather than a query pair, so it is
            // unaffected by the query ordering above; a default header of the same name would make
            // Add throw ArgumentException.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                // Operation name given to the factory; it differs from the method name only by
                // lacking the WithHttpInfo suffix.
                Exception exception = ExceptionFactory("DeletesProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // The body goes to ApiClient.Deserialize with the target type, and the result is cast
            // to that list type; a null result passes the cast as null Data, while an object of
            // another type would throw InvalidCastException. Deserialization runs only after
            // ExceptionFactory has had its chance to throw.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexProgramEvaluationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramEvaluationDelete>)));
            
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data, dropping status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramEvaluationDelete>> DeletesProgramEvaluationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationDelete>> localVarResponse = await DeletesProgramEvaluationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data is whatever Deserialize produced, which may be null if it returned nothing.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of DeletesProgramEvaluationsWithHttpInfo: parameters and headers are built
        /// the same way and only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationDelete>>> DeletesProgramEvaluationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/programEvaluations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A new dictionary per call, so two overlapping awaits on this instance never mix
            // their headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query pairs are appended in argument order, so offset precedes limit and both
            // precede the change-version pairs in the list handed to CallApiAsync.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query, as in the synchronous form.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Taken only after CallApiAsync completes; a cancelled or faulted send never reaches
            // here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("DeletesProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous version, done after the factory
            // check.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexProgramEvaluationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramEvaluationDelete>)));
            
        }

        /// <summary>
        /// Returns only the list of program evaluations. All filters are optional and combine; with
        /// every argument null no filter is added by this code.
        /// </summary>
        public List<RalvoBexProgramEvaluation> GetProgramEvaluations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {
             // Forwards all eighteen arguments positionally, so the WithHttpInfo signature must
             // keep exactly this order.
             ApiResponse<List<RalvoBexProgramEvaluation>> localVarResponse = GetProgramEvaluationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, programEvaluationPeriodDescriptor, programEvaluationTypeDescriptor, programEvaluationTitle, programEducationOrganizationId, programName, programTypeDescriptor, evaluationMaxNumericRating, evaluationMinNumericRating, id, programEvaluationDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Builds a filtered GET on the collection path. Each non-null argument becomes query
        /// entries named after it, except useSnapshot, which becomes a header; programName
        /// "Reading" with limit 25 yields entries for limit then programName, in the order of the
        /// checks below.
        /// </summary>
        public ApiResponse< List<RalvoBexProgramEvaluation> > GetProgramEvaluationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {

            // Same path as PostProgramEvaluation; only the HTTP method (GET here, POST there)
            // separates listing from creating.
            var path_ = "/ralvobex/programEvaluations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Accept and Use-Snapshot are added with Add below, so neither may already be among
            // the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are forwarded independently of offset and limit; this method
            // does not choose between the two paging styles, it sends whichever are set.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor and title filters are strings sent as given; an empty string is still
            // forwarded because only null is skipped.
            if (programEvaluationPeriodDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationPeriodDescriptor", programEvaluationPeriodDescriptor)); // query parameter
            if (programEvaluationTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTypeDescriptor", programEvaluationTypeDescriptor)); // query parameter
            if (programEvaluationTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTitle", programEvaluationTitle)); // query parameter
            // A nullable long, so organization identifiers beyond the int range can be passed.
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // The two rating bounds are doubles added separately; neither their order nor their
            // relation to each other is checked here.
            if (evaluationMaxNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMaxNumericRating", evaluationMaxNumericRating)); // query parameter
            if (evaluationMinNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMinNumericRating", evaluationMinNumericRating)); // query parameter
            // Here id is an optional query filter, unlike the by-id operations where it is
            // required and fills the {id} path slot.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (programEvaluationDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationDescription", programEvaluationDescription)); // query parameter
            // Added as the last parameter; as a header it does not change the query list built
            // above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Numeric status taken from the response before the factory check, for the returned
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                // The factory sees the raw response before any deserialization is attempted.
                Exception exception = ExceptionFactory("GetProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // Deserializes into List<RalvoBexProgramEvaluation> after the factory check; a body
            // that Deserialize cannot turn into that type reaches the cast here.
            return new ApiResponse<List<RalvoBexProgramEvaluation>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexProgramEvaluation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgramEvaluation>)));
            
        }

        /// <summary>
        /// Async wrapper: awaits the WithHttpInfo form and returns only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexProgramEvaluation>> GetProgramEvaluationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {
             // The eighteen arguments are passed positionally, as in the synchronous wrapper.
             ApiResponse<List<RalvoBexProgramEvaluation>> localVarResponse = await GetProgramEvaluationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, programEvaluationPeriodDescriptor, programEvaluationTypeDescriptor, programEvaluationTitle, programEducationOrganizationId, programName, programTypeDescriptor, evaluationMaxNumericRating, evaluationMinNumericRating, id, programEvaluationDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of GetProgramEvaluationsWithHttpInfo; the query list is assembled identically
        /// and only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramEvaluation>>> GetProgramEvaluationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/programEvaluations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Header defaults are copied per call, as in the synchronous version.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (programEvaluationPeriodDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationPeriodDescriptor", programEvaluationPeriodDescriptor)); // query parameter
            if (programEvaluationTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTypeDescriptor", programEvaluationTypeDescriptor)); // query parameter
            if (programEvaluationTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTitle", programEvaluationTitle)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (evaluationMaxNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMaxNumericRating", evaluationMaxNumericRating)); // query parameter
            if (evaluationMinNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMinNumericRating", evaluationMinNumericRating)); // query parameter
            // Optional query filter here, not a path slot.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (programEvaluationDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationDescription", programEvaluationDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("GetProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // Deserialized the same way as the synchronous list call, after the factory check.
            return new ApiResponse<List<RalvoBexProgramEvaluation>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexProgramEvaluation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgramEvaluation>)));
            
        }

        /// <summary>
        /// Returns the single record deserialized by GetProgramEvaluationsByIdWithHttpInfo,
        /// dropping status and headers.
        /// </summary>
        public RalvoBexProgramEvaluation GetProgramEvaluationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Three arguments forwarded in order; only id is required.
             ApiResponse<RalvoBexProgramEvaluation> localVarResponse = GetProgramEvaluationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Requires id, which fills the {id} path slot; If-None-Match and Use-Snapshot are optional
        /// headers. The response body is deserialized into one RalvoBexProgramEvaluation rather
        /// than a list.
        /// </summary>
        public ApiResponse< RalvoBexProgramEvaluation > GetProgramEvaluationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->GetProgramEvaluationsById");

            // Same path template as delete and put; GET selects the read.
            var path_ = "/ralvobex/programEvaluations/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken here, since a null id was rejected above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // In HTTP, If-None-Match asks the server to omit the body when the entity tag still
            // matches; nothing here special-cases such a reply, so its status and empty body go to
            // ExceptionFactory and Deserialize like any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added after If-None-Match; both use Add, so neither may already be a default header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("GetProgramEvaluationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a single RalvoBexProgramEvaluation; a null result from Deserialize
            // becomes null Data.
            return new ApiResponse<RalvoBexProgramEvaluation>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexProgramEvaluation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgramEvaluation)));
            
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns only the record.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexProgramEvaluation> GetProgramEvaluationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexProgramEvaluation> localVarResponse = await GetProgramEvaluationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of the by-id read; the 400 ApiException for a null id is carried by the
        /// returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramEvaluation>> GetProgramEvaluationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->GetProgramEvaluationsById");

            // Same template as the synchronous read.
            var path_ = "/ralvobex/programEvaluations/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header, sent only when non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("GetProgramEvaluationsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization after the factory check, as in the synchronous form.
            return new ApiResponse<RalvoBexProgramEvaluation>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexProgramEvaluation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgramEvaluation)));
            
        }

        /// <summary>
        /// Returns only the deserialized InlineResponse200 from the partitions call.
        /// </summary>
        public InlineResponse200 GetProgramEvaluationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {
             // Fourteen arguments forwarded positionally; the WithHttpInfo signature must keep
             // this order.
             ApiResponse<InlineResponse200> localVarResponse = GetProgramEvaluationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, programEvaluationPeriodDescriptor, programEvaluationTypeDescriptor, programEvaluationTitle, programEducationOrganizationId, programName, programTypeDescriptor, evaluationMaxNumericRating, evaluationMinNumericRating, id, programEvaluationDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Takes the same filters as the list operation, minus paging and totalCount, plus a number
        /// argument, and sends a GET to the partitions path.
        /// </summary>
        public ApiResponse< InlineResponse200 > GetProgramEvaluationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {

            // Fixed path without placeholders, so pathParams stays empty.
            var path_ = "/ralvobex/programEvaluations/partitions";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is forwarded as query entries when non-null; no range check is done here, so
            // 0 is sent as is.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Like the other change-version bounds, min and max are added without checking their
            // order.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (programEvaluationPeriodDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationPeriodDescriptor", programEvaluationPeriodDescriptor)); // query parameter
            if (programEvaluationTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTypeDescriptor", programEvaluationTypeDescriptor)); // query parameter
            if (programEvaluationTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTitle", programEvaluationTitle)); // query parameter
            // Nullable long, forwarded only when set.
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (evaluationMaxNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMaxNumericRating", evaluationMaxNumericRating)); // query parameter
            if (evaluationMinNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMinNumericRating", evaluationMinNumericRating)); // query parameter
            // Optional query filter, as in the list operation.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (programEvaluationDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationDescription", programEvaluationDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                // Operation name given to the factory for this call.
                Exception exception = ExceptionFactory("GetProgramEvaluationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserializes into InlineResponse200 after the factory check.
            return new ApiResponse<InlineResponse200>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Async wrapper returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetProgramEvaluationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetProgramEvaluationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, programEvaluationPeriodDescriptor, programEvaluationTypeDescriptor, programEvaluationTitle, programEducationOrganizationId, programName, programTypeDescriptor, evaluationMaxNumericRating, evaluationMinNumericRating, id, programEvaluationDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of GetProgramEvaluationsPartitionsWithHttpInfo; filters are built identically
        /// and only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramEvaluationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programEvaluationPeriodDescriptor = null, string programEvaluationTypeDescriptor = null, string programEvaluationTitle = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, double? evaluationMaxNumericRating = null, double? evaluationMinNumericRating = null, string id = null, string programEvaluationDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/programEvaluations/partitions";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same null-only skip as the synchronous version, so number 0 is still sent.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (programEvaluationPeriodDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationPeriodDescriptor", programEvaluationPeriodDescriptor)); // query parameter
            if (programEvaluationTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTypeDescriptor", programEvaluationTypeDescriptor)); // query parameter
            if (programEvaluationTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationTitle", programEvaluationTitle)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (evaluationMaxNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMaxNumericRating", evaluationMaxNumericRating)); // query parameter
            if (evaluationMinNumericRating != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationMinNumericRating", evaluationMinNumericRating)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (programEvaluationDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEvaluationDescription", programEvaluationDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("GetProgramEvaluationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same target type and cast as the synchronous form.
            return new ApiResponse<InlineResponse200>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Returns only the list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexProgramEvaluationKeyChange> KeyChangesProgramEvaluations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>> localVarResponse = KeyChangesProgramEvaluationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Same argument set and handling as the deletes listing, aimed at the keyChanges path and
        /// deserialized into a list of key-change records.
        /// </summary>
        public ApiResponse< List<TrackedChangesRalvoBexProgramEvaluationKeyChange> > KeyChangesProgramEvaluationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Fixed path, no placeholders.
            var path_ = "/ralvobex/programEvaluations/keyChanges";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // offset 0 is still sent; only null is skipped.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header rather than query entry, as in the other listings.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("KeyChangesProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // Deserialized into List<TrackedChangesRalvoBexProgramEvaluationKeyChange> after the
            // factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexProgramEvaluationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramEvaluationKeyChange>)));
            
        }

        /// <summary>
        /// Async wrapper returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>> KeyChangesProgramEvaluationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>> localVarResponse = await KeyChangesProgramEvaluationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async twin of KeyChangesProgramEvaluationsWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>>> KeyChangesProgramEvaluationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Same fixed path as the synchronous form.
            var path_ = "/ralvobex/programEvaluations/keyChanges";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query pairs are appended in the same order as the synchronous version.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("KeyChangesProgramEvaluations", response);
                if (exception != null) throw exception;
            }

            // Same deserialization as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexProgramEvaluationKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexProgramEvaluationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexProgramEvaluationKeyChange>)));
            
        }

        /// <summary>
        /// Creates a record and discards the ApiResponse, so the caller learns of failure only
        /// through an exception.
        /// </summary>
        public void PostProgramEvaluation (RalvoBexProgramEvaluation programEvaluation)
        {
             PostProgramEvaluationWithHttpInfo(programEvaluation);
        }

        /// <summary>
        /// Requires a model: a null one throws ApiException with code 400 before anything is sent.
        /// The model is serialized into the body and POSTed to the collection path; Data is null,
        /// so any response body from the create is not read.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostProgramEvaluationWithHttpInfo (RalvoBexProgramEvaluation programEvaluation)
        {
            // verify the required parameter 'programEvaluation' is set
            if (programEvaluation == null)
                throw new ApiException(400, "Missing required parameter 'programEvaluation' when calling ProgramEvaluationsApi->PostProgramEvaluation");

            // Same path as the list operation; POST selects creation.
            var path_ = "/ralvobex/programEvaluations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Filled below from the model; starts null so the null-model case never leaves it
            // unset.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is converted by ApiClient.Serialize and the result becomes postBody, which
            // CallApi sends with the JSON content type chosen above.
            if (programEvaluation != null && programEvaluation.GetType() != typeof(byte[]))
            {
                // Serialization happens before the Authorization header is set, so a Serialize
                // failure throws before any request is made.
                postBody = Configuration.ApiClient.Serialize(programEvaluation); // http body (model) parameter
            }
            else
            {
                postBody = programEvaluation; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Numeric status of the create, kept only for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("PostProgramEvaluation", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned; Data is null.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Awaits the async create and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostProgramEvaluationAsync (RalvoBexProgramEvaluation programEvaluation)
        {
            await PostProgramEvaluationAsyncWithHttpInfo(programEvaluation);

        }

        /// <summary>
        /// Async twin of PostProgramEvaluationWithHttpInfo; the null-model ApiException is carried
        /// by the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramEvaluationAsyncWithHttpInfo (RalvoBexProgramEvaluation programEvaluation)
        {
            // verify the required parameter 'programEvaluation' is set
            if (programEvaluation == null)
                throw new ApiException(400, "Missing required parameter 'programEvaluation' when calling ProgramEvaluationsApi->PostProgramEvaluation");

            // Collection path, POST below.
            var path_ = "/ralvobex/programEvaluations";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same serialization step as the synchronous create.
            if (programEvaluation != null && programEvaluation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(programEvaluation); // http body (model) parameter
            }
            else
            {
                postBody = programEvaluation; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("PostProgramEvaluation", response);
                if (exception != null) throw exception;
            }

            // Data is null, as in the synchronous form.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Updates a record and discards the ApiResponse.
        /// </summary>
        public void PutProgramEvaluation (string id, RalvoBexProgramEvaluation programEvaluation, string ifMatch = null)
        {
             PutProgramEvaluationWithHttpInfo(id, programEvaluation, ifMatch);
        }

        /// <summary>
        /// Checks id first, then the model, so when both are null the exception message names id.
        /// Fills the {id} slot, adds If-Match when given, serializes the model as the body and
        /// sends a PUT; Data is null.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutProgramEvaluationWithHttpInfo (string id, RalvoBexProgramEvaluation programEvaluation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->PutProgramEvaluation");
            // verify the required parameter 'programEvaluation' is set
            if (programEvaluation == null)
                throw new ApiException(400, "Missing required parameter 'programEvaluation' when calling ProgramEvaluationsApi->PutProgramEvaluation");

            // Same template as delete and read; PUT selects the update.
            var path_ = "/ralvobex/programEvaluations/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken, since a null id was rejected above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match, added with Add, so a default header of that name would throw
            // ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized into postBody, in the same way as for the create.
            if (programEvaluation != null && programEvaluation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(programEvaluation); // http body (model) parameter
            }
            else
            {
                postBody = programEvaluation; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // Numeric status of the update, returned with the headers.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("PutProgramEvaluation", response);
                if (exception != null) throw exception;
            }

            // Data is null; the update's response body is not read.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Awaits the async update and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutProgramEvaluationAsync (string id, RalvoBexProgramEvaluation programEvaluation, string ifMatch = null)
        {
             await PutProgramEvaluationAsyncWithHttpInfo(id, programEvaluation, ifMatch);

        }

        /// <summary>
        /// Async twin of PutProgramEvaluationWithHttpInfo; both required-argument checks run before
        /// any await, but their exceptions still surface through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramEvaluationAsyncWithHttpInfo (string id, RalvoBexProgramEvaluation programEvaluation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ProgramEvaluationsApi->PutProgramEvaluation");
            // verify the required parameter 'programEvaluation' is set
            if (programEvaluation == null)
                throw new ApiException(400, "Missing required parameter 'programEvaluation' when calling ProgramEvaluationsApi->PutProgramEvaluation");

            // Same path template as the synchronous update.
            var path_ = "/ralvobex/programEvaluations/{id}";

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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken, since id was checked above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match header, sent only when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (programEvaluation != null && programEvaluation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(programEvaluation); // http body (model) parameter
            }
            else
            {
                postBody = programEvaluation; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                
                Exception exception = ExceptionFactory("PutProgramEvaluation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; Data is null, as for every PUT, POST and DELETE in this
            // class.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
