/*
 * Exposes the HTTP endpoints under the gradePointAverageTypeDescriptors path as C# calls, both
 * blocking and awaitable, that list items, list deletion records, fetch one item, create, replace
 * and delete. Each operation runs through a WithHttpInfo method. That method builds its own path,
 * query, header and body collections and adds a bearer token when Configuration has one. It then
 * hands everything to Configuration.ApiClient and passes the raw RestSharp response to
 * ExceptionFactory before wrapping status, headers and any deserialized body in an ApiResponse.
 * The plain methods only call their WithHttpInfo twin and return Data or nothing. Every request
 * reads the instance's Configuration and ExceptionFactory at call time, so replacing either one
 * affects all later calls.
 */
using System;
using System.Linq;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Keeps no per-request state, because every operation builds fresh local collections. An
    /// instance carries only the Configuration and ExceptionFactory it was constructed with or
    /// later given.
    /// </summary>
    public class GradePointAverageTypeDescriptorsApi : IGradePointAverageTypeDescriptorsApi, DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda returns null for any response,
        /// which means "no exception", but both constructors replace it with
        /// Configuration.DefaultExceptionFactory before any request can run.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration with only BasePath set in its initializer. AccessToken,
        /// DefaultHeader and ApiClient take whatever values Configuration's own construction gives
        /// them.
        /// </summary>
        public GradePointAverageTypeDescriptorsApi(string basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };

            // Installs the default error mapping. Without this assignment the field would keep its
            // null-returning lambda, and every response, whatever its status, would come back as
            // an ordinary ApiResponse.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// The parameter is optional, so a parameterless call lands here with configuration null
        /// and falls back to Configuration.Default. A caller-supplied object is stored by
        /// reference, not copied, so later edits to it made through other references also affect
        /// this instance.
        /// </summary>
        public GradePointAverageTypeDescriptorsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Uses the same default factory as the basePath constructor, so both construction
            // paths start with identical error handling.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reports the URL the RestSharp client itself holds, read from
        /// ApiClient.RestClient.BaseUrl rather than from Configuration.BasePath. Every link in that
        /// chain is dereferenced, so a null ApiClient, RestClient or BaseUrl ends in a
        /// NullReferenceException.
        /// </summary>
        public string GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(string basePath)
        {
            // do nothing
        }
        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken from this on each
        /// call, so assigning a new Configuration between calls takes effect on the next request.
        /// No code here checks it for null.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration { get;set; }
        /// <summary>
        /// Hook that turns a finished response into an exception. Each operation calls it with its
        /// operation name and the raw RestSharp response, throws any non-null result, and otherwise
        /// returns normally. Setting it to null turns that step off, because every call site tests
        /// for null first.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every target but return only the last one's
                // exception, so combined delegates are refused. A single factory has an invocation
                // list of length 1 and passes; two joined with + give length 2 and throw. The
                // check runs on every get, and each request reads the property twice.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Accepts any value, including null and multicast delegates. A multicast value is only
            // refused later, when the getter runs during the next request.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary, which is a live read-only
        /// view. Callers cannot add entries through it, but headers added later through
        /// AddDefaultHeader still show up in it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<string, string> DefaultHeader()
        {
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }
        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader, so the header is stored in the Configuration
        /// and copied into the header dictionary of every later request.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            Configuration.AddDefaultHeader(key, value);
        }
        /// <summary>
        /// Blocking delete that discards the ApiResponse, so the status code and headers are not
        /// available to the caller. Exceptions from the id check or from ExceptionFactory still
        /// propagate.
        /// </summary>
        public void DeleteGradePointAverageTypeDescriptorById(string id, string ifMatch = null)
        {
            DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Sends DELETE to the item path. The returned ApiResponse always has null Data because no
        /// body is deserialized; only the status code and headers carry information.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<object> DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->DeleteGradePointAverageTypeDescriptorById");

            // The {id} placeholder pairs with the "id" key added to localVarPathParams below.
            // Template and values travel to CallApi separately, so the key name must match the
            // placeholder text exactly.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Copying Configuration.DefaultHeader into a new dictionary keeps per-request headers
            // such as Accept and If-Match out of the shared defaults. Later headers go in through
            // Add, so a default that already holds the same name makes Add throw ArgumentException
            // before anything is sent. Authorization is assigned through the indexer and simply
            // overwrites a default.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            // DELETE carries no body, so this stays null. The content type selected below is still
            // passed to CallApi.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Leaves the choice among the listed content types to ApiClient; this list holds only
            // application/json.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when ApiClient returns a non-null choice. With null,
            // this method sends no Accept header at all.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is optional. With ifMatch null no header is added. Otherwise the value goes
            // through ParameterToString and is sent, so under standard HTTP rules the server
            // applies the delete only if the entity tag still matches.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Casts the HttpStatusCode enum to its number, so NotFound becomes 404. Nothing here
            // rejects non-success codes; that decision belongs entirely to ExceptionFactory.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The property getter runs here and again on the next line, so the multicast check
            // runs twice per request.
            if (ExceptionFactory != null)
            {
                // The operation name string is the only way the factory can tell which call
                // produced the response. The async twin passes the same name.
                Exception exception = ExceptionFactory("DeleteGradePointAverageTypeDescriptorById", localVarResponse);
                // Throwing here means the ApiResponse below is built only for responses the
                // factory lets through.
                if (exception != null) throw exception;
            }

            // ToDictionary turns header names into keys and throws ArgumentException if the
            // response carries two headers with the same name. Each value is flattened with
            // ToString.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Awaits the async WithHttpInfo call and drops its ApiResponse. Validation and factory
        /// exceptions surface when the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteGradePointAverageTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Follows the blocking delete step for step, except that the request goes through
        /// CallApiAsync and is awaited. Because the method is async, the missing-id ApiException is
        /// stored in the returned Task instead of being thrown at the call site, so it only shows
        /// up once the Task is awaited or inspected.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->DeleteGradePointAverageTypeDescriptorById");

            // Same template as the blocking delete; both copies must change together if the route
            // changes.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Each call builds its own header copy, so concurrent async calls on one instance
            // never share these dictionaries. They do share the Configuration they are copied
            // from.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Handles If-Match the same way as the blocking delete. An empty string is not null,
            // so it still goes through ParameterToString and is added as a header.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Read only after the await completes, so it reflects the finished response.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the blocking delete, so a factory cannot tell
                // sync from async calls by name.
                Exception exception = ExceptionFactory("DeleteGradePointAverageTypeDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null here too; only the status code and headers reach the caller.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Returns only the deserialized list. The status code and response headers, which the
        /// WithHttpInfo form keeps, are dropped.
        /// </summary>
        public System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesGradePointAverageTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = DeletesGradePointAverageTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// Lists deletion records from the deletes sub-path with GET. Every filter is optional and
        /// none is validated here, so a call with all arguments null sends no query parameters and
        /// no Snapshot-Identifier header.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesGradePointAverageTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // The path has no placeholder, so localVarPathParams stays empty for this operation.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/deletes";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            // GET carries no body; the null is passed to CallApi unchanged.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each nullable filter is checked on its own. For example, offset 100 with limit null
            // adds pairs only for offset. The empty first argument is the collection format handed
            // to ParameterToKeyValuePairs.
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are separate long? values. Nothing here checks
            // that min is not above max, so any range check is left to the server.
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Snapshot-Identifier is sent as a header, not a query parameter, although it sits
            // among the filters. Add throws if DefaultHeader already contains that name.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // The numeric status is stored in the ApiResponse next to the list, for callers of the
            // WithHttpInfo form.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the plural "Deletes..." operation name; a factory that switches on names
                // must use this exact string.
                Exception exception = ExceptionFactory("DeletesGradePointAverageTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The Deserialize result is cast to List<DeletedResource>. A null passes the cast and
            // becomes null Data, while an object of any other type makes the cast throw
            // InvalidCastException.
            return new DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>)));
        }
        /// <summary>
        /// Awaits the async WithHttpInfo form and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesGradePointAverageTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = await DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Async twin of the deletes listing: same parameters in the same order, same query and
        /// header handling. Only the transport call differs.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Must stay identical to the blocking deletes path.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/deletes";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // A fresh header copy per call, for the same reasons as in the blocking version; a
            // duplicate default name still makes the later Add calls throw.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Content type is chosen even though no body is sent, because CallApiAsync takes it as
            // an argument.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Same conditional Accept handling as every other operation in this class.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A limit of 0 is not null, so it is still sent; only a null leaves the parameter out.
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // An empty snapshotIdentifier is still added, because only null is filtered out.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Converted after the awaited call returns, the same way as in the blocking version.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Null here skips error mapping, and the response is returned whatever its status.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the blocking deletes call.
                Exception exception = ExceptionFactory("DeletesGradePointAverageTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Same cast rules as the blocking form: a null becomes null Data, and a wrong type
            // throws InvalidCastException inside the awaited Task.
            return new DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>)));
        }
        /// <summary>
        /// Returns only the deserialized descriptors and drops status and headers. The seven
        /// arguments are forwarded by position, so their order must match the WithHttpInfo
        /// signature.
        /// </summary>
        public System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> localVarResponse = GetGradePointAverageTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradePointAverageTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// GET on the collection path with seven optional filters, none validated here. A call with
        /// every argument null requests the collection with no query parameters.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Same path as POST; the HTTP method is what tells the two apart.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Header copy taken before Accept and Snapshot-Identifier are added, so the shared
            // defaults stay untouched.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Delegated to ApiClient; the list holds only application/json.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Null from SelectHeaderAccept leaves Accept unset for this request.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The nullable int is sent only when it has a value; limits outside any server range
            // are not caught here.
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is still sent as a parameter; only null leaves it
            // out.
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters by the numeric descriptor id as a query parameter. The ById, Put and Delete
            // methods instead place a string id in the path.
            if (gradePointAverageTypeDescriptorId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradePointAverageTypeDescriptorId", gradePointAverageTypeDescriptorId)); // query parameter
            // Sent as a header exactly as in the deletes listing; a duplicate in DefaultHeader
            // makes Add throw.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Recorded for the ApiResponse; no status-based branching happens in this method.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The getter's multicast check can throw InvalidOperationException here, after the
            // request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name matches the public method without its WithHttpInfo suffix.
                Exception exception = ExceptionFactory("GetGradePointAverageTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts the deserialized result to a list of descriptors. Null passes as null Data,
            // and any other type throws InvalidCastException.
            return new DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>)));
        }
        /// <summary>
        /// Awaits the async listing and returns Data, discarding status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> localVarResponse = await GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradePointAverageTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Async twin of the listing. Its seven optional parameters must stay in the same order as
        /// the blocking version, because the wrapper above forwards them by position.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>>> GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Kept identical to the blocking listing path.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Each awaited call owns this dictionary, so parallel calls on one instance do not
            // interfere through it.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Same content type selection as the blocking listing.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Same Accept handling: the header is added only for a non-null choice.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // A value of 0 is a real filter value and is sent; only null omits it.
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent whenever non-null, so false and true both reach the server.
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (gradePointAverageTypeDescriptorId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradePointAverageTypeDescriptorId", gradePointAverageTypeDescriptorId)); // query parameter
            // Added last among the headers, before the Authorization indexer assignment.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Taken from the awaited response before the factory check.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The factory runs on the continuation after the await, so an exception it returns is
            // rethrown into the awaiting caller.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking listing.
                Exception exception = ExceptionFactory("GetGradePointAverageTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The cast happens after the await; a wrong type surfaces as an InvalidCastException
            // in the awaited Task.
            return new DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>)));
        }
        /// <summary>
        /// Fetches one descriptor by its string id and returns only Data. With ifNoneMatch set,
        /// only the WithHttpInfo form shows the status code that tells whether the cached copy is
        /// still current.
        /// </summary>
        public DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor GetGradePointAverageTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> localVarResponse = GetGradePointAverageTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// Checks id, fills the {id} placeholder, and adds If-None-Match and Snapshot-Identifier
        /// headers only for non-null arguments.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->GetGradePointAverageTypeDescriptorsById");

            // Same item template as Delete and Put; the "id" path key added below fills it.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Copied before the conditional headers are added; If-None-Match or
            // Snapshot-Identifier already present in the defaults makes the later Add throw.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Null from ApiClient leaves Accept unset, as in the other operations.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when supplied; under standard HTTP rules the server can
            // then answer without a body if the entity tag still matches.
            if (ifNoneMatch != null) localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier sits next to If-None-Match in the header set, not in the query.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // For a conditional request, this number is what separates a fresh body from a
            // not-modified answer.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // With a null factory, any status, including errors, comes back as a normal
            // ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name carries the ById suffix, which separates it from the
                // collection listing.
                Exception exception = ExceptionFactory("GetGradePointAverageTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Casts the deserialized result to a single descriptor. Null becomes null Data, and an
            // object of another type throws InvalidCastException.
            return new DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor)));
        }
        /// <summary>
        /// Awaits the async fetch and returns only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> localVarResponse = await GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Async twin of the single fetch. The missing-id ApiException is placed in the returned
        /// Task rather than thrown synchronously.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->GetGradePointAverageTypeDescriptorsById");

            // Must stay in step with the blocking fetch path.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // A fresh copy per call, as in the blocking fetch.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Chosen the same way as in the other operations, although GET sends no body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when ApiClient picks a value.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header, handled as in the blocking fetch.
            if (ifNoneMatch != null) localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added only for a non-null identifier; an empty string is still sent.
            if (snapshotIdentifier != null) localVarHeaderParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Converted after the awaited request finishes.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Null disables error mapping for this call.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking fetch.
                Exception exception = ExceptionFactory("GetGradePointAverageTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Same cast as the blocking fetch, applied after the await.
            return new DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor)));
        }
        /// <summary>
        /// Creates a descriptor by POST and discards the ApiResponse, so status and headers from
        /// the create are not available.
        /// </summary>
        public void PostGradePointAverageTypeDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor)
        {
            PostGradePointAverageTypeDescriptorWithHttpInfo(gradePointAverageTypeDescriptor);
        }
        /// <summary>
        /// POST to the collection path. Requires a non-null model, serializes it into the body, and
        /// returns an ApiResponse whose Data is null.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<object> PostGradePointAverageTypeDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor)
        {
            // Verify the required parameter 'gradePointAverageTypeDescriptor' is set
            if (gradePointAverageTypeDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'gradePointAverageTypeDescriptor' when calling GradePointAverageTypeDescriptorsApi->PostGradePointAverageTypeDescriptor");

            // No {id} placeholder, because the target is the collection itself.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            // Starts as null and is replaced below by the model's body form.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The selected content type goes to CallApi together with the serialized body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is set only when ApiClient returns a non-null choice.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Reached only with a non-null model because of the guard above. The type test decides
            // whether the argument goes through ApiClient.Serialize or is passed on untouched as
            // the body.
            if (gradePointAverageTypeDescriptor != null && gradePointAverageTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized form, not the model object, becomes the body handed to CallApi.
                localVarPostBody = Configuration.ApiClient.Serialize(gradePointAverageTypeDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = gradePointAverageTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // The create returns no body here, so the status code and headers are all the caller
            // gets from the WithHttpInfo form.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Without a factory, a rejected create still returns normally with its status code.
            if (ExceptionFactory != null)
            {
                // The operation name is singular, unlike the listing and deletes names.
                Exception exception = ExceptionFactory("PostGradePointAverageTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for POST.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Awaits the async create and drops the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostGradePointAverageTypeDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor)
        {
            await PostGradePointAverageTypeDescriptorAsyncWithHttpInfo(gradePointAverageTypeDescriptor);
        }
        /// <summary>
        /// Async twin of the create. A null model is reported through the returned Task instead of
        /// being thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostGradePointAverageTypeDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor)
        {
            // Verify the required parameter 'gradePointAverageTypeDescriptor' is set
            if (gradePointAverageTypeDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'gradePointAverageTypeDescriptor' when calling GradePointAverageTypeDescriptorsApi->PostGradePointAverageTypeDescriptor");

            // Same collection path as the async listing; the POST method separates the two.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // A per-call header copy, so the shared defaults never receive Accept.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Selected the same way as in the blocking create.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Null from ApiClient leaves Accept unset.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Same body choice as the blocking create: serialize unless the value is a byte array.
            if (gradePointAverageTypeDescriptor != null && gradePointAverageTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized model becomes the request body passed to CallApiAsync.
                localVarPostBody = Configuration.ApiClient.Serialize(gradePointAverageTypeDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = gradePointAverageTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Read once the awaited POST completes.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The null check comes before the call; a null factory skips error mapping.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking create.
                Exception exception = ExceptionFactory("PostGradePointAverageTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Null Data, matching the blocking form.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Replaces a descriptor by PUT and discards the ApiResponse.
        /// </summary>
        public void PutGradePointAverageTypeDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null)
        {
            PutGradePointAverageTypeDescriptorWithHttpInfo(id, gradePointAverageTypeDescriptor, ifMatch);
        }
        /// <summary>
        /// Checks id first and the model second, so when both are null the exception names id. Then
        /// fills the {id} placeholder, the optional If-Match header and a serialized body.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<object> PutGradePointAverageTypeDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->PutGradePointAverageTypeDescriptor");
            // Verify the required parameter 'gradePointAverageTypeDescriptor' is set
            if (gradePointAverageTypeDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'gradePointAverageTypeDescriptor' when calling GradePointAverageTypeDescriptorsApi->PutGradePointAverageTypeDescriptor");

            // Same item template as Delete and the single fetch.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Copied before If-Match and Accept are added; a default If-Match makes the later Add
            // throw.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // The content type matters here, because PUT sends a serialized body.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. The code does not compare the path id with any
            // id inside the model, so a mismatch reaches the server unchanged.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Reached only with a non-null model; the type test picks between serializing the
            // model and using the value as is.
            if (gradePointAverageTypeDescriptor != null && gradePointAverageTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized model becomes the PUT body.
                localVarPostBody = Configuration.ApiClient.Serialize(gradePointAverageTypeDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = gradePointAverageTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)Configuration.ApiClient.CallApi(localVarPath,
                RestSharp.Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // No body is deserialized, so this code and the headers are the only outcome data.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Skipped when the factory is null, so even error statuses return normally.
            if (ExceptionFactory != null)
            {
                // Same operation name as the async PUT.
                Exception exception = ExceptionFactory("PutGradePointAverageTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for PUT.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Awaits the async replace and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutGradePointAverageTypeDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null)
        {
            await PutGradePointAverageTypeDescriptorAsyncWithHttpInfo(id, gradePointAverageTypeDescriptor, ifMatch);
        }
        /// <summary>
        /// Async twin of the replace, with the same id-then-model check order. Either failure is
        /// stored in the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutGradePointAverageTypeDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null)
        {
            // Verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradePointAverageTypeDescriptorsApi->PutGradePointAverageTypeDescriptor");
            // Verify the required parameter 'gradePointAverageTypeDescriptor' is set
            if (gradePointAverageTypeDescriptor == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'gradePointAverageTypeDescriptor' when calling GradePointAverageTypeDescriptorsApi->PutGradePointAverageTypeDescriptor");

            // Must match the blocking PUT path.
            var localVarPath = "/ralvobex/gradePointAverageTypeDescriptors/{id}";
            var localVarPathParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarQueryParams = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<String, String>>();
            // Per-call header copy, so parallel replaces on one instance keep separate header
            // sets.
            var localVarHeaderParams = new System.Collections.Generic.Dictionary<String, String>(Configuration.DefaultHeader);
            var localVarFormParams = new System.Collections.Generic.Dictionary<String, String>();
            var localVarFileParams = new System.Collections.Generic.Dictionary<String, RestSharp.FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            // Same content type choice as the blocking PUT.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is set only for a non-null choice.
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional If-Match header is handled exactly as in the blocking PUT.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Only a non-null model reaches this point because of the guard above.
            if (gradePointAverageTypeDescriptor != null && gradePointAverageTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized form is what CallApiAsync sends.
                localVarPostBody = Configuration.ApiClient.Serialize(gradePointAverageTypeDescriptor); // http body (model) parameter
            }
            else
            {
                localVarPostBody = gradePointAverageTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            RestSharp.IRestResponse localVarResponse = (RestSharp.IRestResponse)await Configuration.ApiClient.CallApiAsync(localVarPath,
                RestSharp.Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams,
                localVarPathParams, localVarHttpContentType);

            // Converted after the awaited PUT completes.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // A null factory means no exception, whatever the status.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking PUT.
                Exception exception = ExceptionFactory("PutGradePointAverageTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Null Data; only status and headers come back.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
