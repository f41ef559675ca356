/*
 * Turns the repeat-identifier descriptor REST resource into typed C# calls: delete by id, list
 * with filters, fetch by id, partitions, the deletes and key-changes feeds, create, and update.
 * Each of these comes in a blocking form and an awaitable form. Every request method builds fresh
 * local collections for path, query, header, form and file parameters. It seeds the headers from
 * Configuration.DefaultHeader, adds only the arguments that are not null, attaches a Bearer token
 * when Configuration.AccessToken is non-empty, and hands everything to
 * Configuration.ApiClient.CallApi or CallApiAsync. Each response is shown to ExceptionFactory,
 * which may turn it into a thrown exception, before its body is deserialized. The Configuration
 * object is the only state the methods share.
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
    public partial class RepeatIdentifierDescriptorsApi : IRepeatIdentifierDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Every request method reads this property again at call time. Replacing it, or changing
        /// its AccessToken, DefaultHeader or ApiClient, affects the next call without rebuilding
        /// this object.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Both constructors shown overwrite this with Configuration.DefaultExceptionFactory. The
        /// initial lambda maps every response to no exception and only holds until a constructor
        /// body runs.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration that carries only the given base path. Settings placed on
        /// Configuration.Default therefore do not reach an instance created this way; every other
        /// setting keeps whatever Configuration's own initializer provides.
        /// </summary>
        public RepeatIdentifierDescriptorsApi(String basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration {BasePath = basePath};
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or with null, the instance falls back to whatever Configuration.Default
        /// returns. Any other Configuration is used exactly as passed, so every API object given
        /// the same instance reads the same token, default headers and client.
        /// </summary>
        public RepeatIdentifierDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors end by installing the library's default error mapper. An instance
            // therefore starts with real error mapping rather than the field's do-nothing lambda,
            // whichever configuration was chosen.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL held by the REST client inside Configuration.ApiClient, rather than
        /// a string stored on this class. The value is read through a chain of references, so a
        /// null ApiClient or RestClient there raises NullReferenceException.
        /// </summary>
        public string GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Maps an operation name and its raw response to an exception, or to null for no error.
        /// Each request method reads this property after receiving a response and before building
        /// its result.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it would return
                // only the last target's value, silently dropping the others. The getter refuses
                // such a value instead. The check runs on every read, and each request method
                // reads the property twice: once for the null test and once to invoke it.
                if(_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, including null and multicast delegates; only reading
            // the property rejects a multicast delegate. Null switches error mapping off, so every
            // response is then returned with its status code, even one that signals failure.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper around Configuration.DefaultHeader, not a copy. Later
        /// changes made through Configuration show through the wrapper, while writes through the
        /// returned object throw NotSupportedException.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Sends DELETE for one descriptor and returns only the status code and headers; Data is
        /// passed as null here. A null id throws ApiException with code 400 before any parameter is
        /// built or any request is sent.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteRepeatIdentifierDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->DeleteRepeatIdentifierDescriptorById");

            // The {id} placeholder pairs with the "id" key added to pathParams below. Both are
            // handed to CallApi separately, so the two names must stay identical.
            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // DefaultHeader is copied into a new dictionary so that per-call headers such as
            // Accept, If-Match and Authorization never land in the shared Configuration. Accept
            // and If-Match are inserted with Add, so a default header with exactly the same key
            // makes Add throw ArgumentException. Authorization uses the indexer and overwrites
            // instead.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is selected even though this DELETE carries no body. It is passed to
            // CallApi along with the other request pieces.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when SelectHeaderAccept returns a value; when it returns null,
            // this method adds no Accept header of its own.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. Under standard HTTP it makes the delete
            // conditional on the stored resource still carrying that entity tag. Without it, the
            // request is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is attached only when it is non-empty, as "Bearer " followed by the
                // token with exactly one space between them. An empty or null token leaves in
                // place any Authorization value already copied from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casting the HttpStatusCode enum gives the numeric HTTP code. The code is captured
            // before the error check so the returned ApiResponse can carry it.
            int statusCode = (int)response.StatusCode;

            // This runs before anything else reads the response, so a response the factory maps to
            // an exception is thrown here and the caller gets no result. When the factory returns
            // null, the response is treated as success whatever its status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteRepeatIdentifierDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Response header names become dictionary keys and their values are turned into
            // strings with ToString. If the response repeats a header name, ToDictionary throws
            // ArgumentException.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full-detail variant and discards its ApiResponse. Callers learn of failure
        /// only through the ApiException for a null id or an exception produced by
        /// ExceptionFactory.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteRepeatIdentifierDescriptorByIdAsync(string id, string ifMatch = null)
        {
             await DeleteRepeatIdentifierDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Builds the same DELETE request step for step as the blocking version; only the transport
        /// differs, awaiting CallApiAsync. A change to the parameters, headers or error handling
        /// has to be made in both methods.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteRepeatIdentifierDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->DeleteRepeatIdentifierDescriptorById");

            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Like the blocking form, this copies DefaultHeader per call. Concurrent calls that
            // share one Configuration therefore never write into each other's header sets.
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match header. When it is null, nothing is added and the delete is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read from the awaited response. From here on the flow is
            // identical to the blocking delete.
            int statusCode = (int)response.StatusCode;

            // The operation name passed to the factory is the same string the blocking delete
            // uses, so a custom mapper cannot tell the two apart by name.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteRepeatIdentifierDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only. A repeated response header name makes ToDictionary
            // throw, just as in the blocking form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns just the deserialized list of deletion records. Status code and headers are
        /// dropped, so use the WithHttpInfo form when they are needed.
        /// </summary>
        public List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete> DeletesRepeatIdentifierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> localVarResponse = DeletesRepeatIdentifierDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /deletes feed. All six parameters are optional and none is validated here.
        /// Each non-null value becomes a query pair under its own name, except useSnapshot, which
        /// becomes the Use-Snapshot request header.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty for this call.
            var path = "/ralvobex/repeatIdentifierDescriptors/deletes";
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
            // The Content-Type is chosen even though the GET sends no body, matching the shape of
            // every other method in this class.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null skips a parameter, so an offset or limit of 0 is still sent. For example,
            // offset 0 and limit 25 with everything else null add exactly two query pairs, offset
            // first and then limit.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two version bounds are not compared here. A minChangeVersion larger than
            // maxChangeVersion is sent exactly as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The nullable bool is converted by ParameterToString and inserted with Add. A
            // DefaultHeader entry with exactly the key Use-Snapshot would make this throw
            // ArgumentException.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is set through the indexer, so it replaces any default
                // Authorization whenever a token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is captured before error mapping so it can be returned even when the
            // body turns out empty.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory identifies this operation for whatever mapping
                // logic the factory holds.
                Exception exception = ExceptionFactory("DeletesRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after ExceptionFactory has had its chance to throw, so
            // an error body mapped to an exception is never parsed as a list. The result is cast
            // directly; a null from Deserialize passes through the cast and becomes a null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>)));

        }

        /// <summary>
        /// Awaitable counterpart of the list-only call. It returns Data from the full-detail async
        /// method and drops the status code and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> localVarResponse = await DeletesRepeatIdentifierDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same /deletes GET request as the blocking method, with the same parameter
        /// rules, and awaits CallApiAsync instead of calling CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>>> DeletesRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/repeatIdentifierDescriptors/deletes";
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

            // Query pairs are appended in the fixed order of these lines, not in the order the
            // caller named the arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header here as well, never as a query pair.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A Bearer token is attached only when one is configured; without it, the request
                // goes out with whatever DefaultHeader supplied.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking form, so one factory handles both.
                Exception exception = ExceptionFactory("DeletesRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only once the factory has returned null for this response.
            return new ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>)));

        }

        /// <summary>
        /// Returns only the deserialized list from the filtered listing call. The status code and
        /// response headers are discarded.
        /// </summary>
        public List<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> localVarResponse = GetRepeatIdentifierDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Lists descriptors with up to fifteen optional arguments. Fourteen of them become query
        /// pairs and useSnapshot becomes a header. Nothing is required, so a call with no arguments
        /// sends a GET without query parameters.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The same path is used by the POST that creates a descriptor; here it is used with
            // GET.
            var path = "/ralvobex/repeatIdentifierDescriptors";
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

            // Offset/limit and pageToken/pageSize can all be passed together. Nothing here treats
            // them as mutually exclusive, so every non-null value is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are forwarded unchecked, just as in the deletes feed.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are added only when not null. An empty string is not null and is
            // therefore still sent as a query pair.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime filters are turned into text by ParameterToKeyValuePairs. Their textual
            // format is decided there, not in this method.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is a query filter rather than a path segment, so a null id simply means no
            // filter instead of raising the ApiException that the by-id methods throw.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is named _namespace because namespace is a reserved word. The query
            // key sent on the wire is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag becomes a header, so it does not affect the query string built
            // above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is added after all parameters are in place, so it overrides any
                // Authorization value copied from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is the one a custom ExceptionFactory sees for the filtered
                // listing call.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a list of descriptors after error mapping. A null result from
            // Deserialize reaches the caller as null Data.
            return new ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRepeatIdentifierDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRepeatIdentifierDescriptor>)));

        }

        /// <summary>
        /// Awaits the full-detail list call and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> localVarResponse = await GetRepeatIdentifierDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirror of the blocking list request: the same fifteen optional arguments, the same
        /// null-skipping rule, and the same header handling, but the transport is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>> GetRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/repeatIdentifierDescriptors";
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

            // A limit of 0 or an offset of 0 is still sent, because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // The id filter is optional here; leaving it null omits it rather than failing.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The keyword-safe _namespace parameter is sent under the query key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read after the awaited call completes and before error mapping.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking list method.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The response is deserialized only after the factory declines to throw.
            return new ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexRepeatIdentifierDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexRepeatIdentifierDescriptor>)));

        }

        /// <summary>
        /// Returns only the single deserialized descriptor, dropping the status code and headers.
        /// </summary>
        public RalvoBexRepeatIdentifierDescriptor GetRepeatIdentifierDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {

            ApiResponse<RalvoBexRepeatIdentifierDescriptor> localVarResponse = GetRepeatIdentifierDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }
        /// <summary>
        /// Fetches one descriptor by id. A null id throws ApiException with code 400 before any
        /// request is built. ifNoneMatch and useSnapshot are optional and become headers only when
        /// supplied.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->GetRepeatIdentifierDescriptorsById");

            // The {id} placeholder is filled from the "id" entry in pathParams; the two names must
            // match.
            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under standard HTTP, If-None-Match asks the server to skip the body when the stored
            // entity tag still matches. Whatever response comes back still goes through
            // ExceptionFactory and Deserialize below.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are inserted with Add. A DefaultHeader entry with the same
            // exact key makes that insertion throw ArgumentException.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer authorization is attached only when Configuration.AccessToken is
                // non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory for single-descriptor fetches.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into one descriptor, not a list. A null from Deserialize
            // stays null as Data.
            return new ApiResponse<RalvoBexRepeatIdentifierDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRepeatIdentifierDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRepeatIdentifierDescriptor)));

        }

        /// <summary>
        /// Awaits the full-detail fetch and returns only the descriptor.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexRepeatIdentifierDescriptor> localVarResponse = await GetRepeatIdentifierDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same single-descriptor GET as the blocking form, including the early
        /// ApiException for a null id, and awaits the transport call.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->GetRepeatIdentifierDescriptorsById");

            // Same placeholder path as delete and update; only the HTTP method passed to
            // CallApiAsync differs.
            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional-fetch header is sent only when a tag is supplied.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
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
                // Both by-id variants report the same name to the factory.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single descriptor is cast from the deserializer's result after the error check.
            return new ApiResponse<RalvoBexRepeatIdentifierDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexRepeatIdentifierDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexRepeatIdentifierDescriptor)));

        }

        /// <summary>
        /// Returns only the deserialized partitions result, typed InlineResponse200.
        /// </summary>
        public InlineResponse200 GetRepeatIdentifierDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            ApiResponse<InlineResponse200> localVarResponse = GetRepeatIdentifierDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Requests partition information for the descriptor set. It accepts the same filters as
        /// the listing call except paging: there is no offset, limit, pageToken, pageSize or
        /// totalCount, but there is a number argument. Every argument is optional.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<InlineResponse200> GetRepeatIdentifierDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // A fixed path with no placeholders, so pathParams remains empty.
            var path = "/ralvobex/repeatIdentifierDescriptors/partitions";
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

            // Like every other integer here, number is skipped only when null; a value of 0 is
            // still sent.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // The id is once again a query filter, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent under the query key "namespace" even though the parameter is named _namespace.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag is a header on this call as well.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is placed after the parameters so it wins over any default
                // Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is how a custom factory recognises partition requests.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as InlineResponse200 after the error check; a null result becomes null
            // Data.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }

        /// <summary>
        /// Awaits the full-detail partitions call and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<InlineResponse200> GetRepeatIdentifierDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetRepeatIdentifierDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async mirror of the partitions request, with the same argument handling and the same
        /// error-then-deserialize order.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>> GetRepeatIdentifierDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/repeatIdentifierDescriptors/partitions";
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

            // The query pairs follow the fixed order of these lines, starting with number.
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
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured from the awaited response before error mapping.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the blocking partitions call.
                Exception exception = ExceptionFactory("GetRepeatIdentifierDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The partitions result is deserialized only after the factory returns null.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }

        /// <summary>
        /// Returns only the deserialized list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange> KeyChangesRepeatIdentifierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> localVarResponse = KeyChangesRepeatIdentifierDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the /keyChanges feed with the same six optional arguments as the deletes feed:
        /// five become query pairs and useSnapshot becomes a header.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // A fixed path, so there are no path parameters for this call.
            var path = "/ralvobex/repeatIdentifierDescriptors/keyChanges";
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

            // An offset or limit of 0 is still sent, because only null is omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag travels as the Use-Snapshot header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is attached only when a token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name reported to the factory for key-change requests.
                Exception exception = ExceptionFactory("KeyChangesRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The key-change list is deserialized after error mapping; a null result stays null.
            return new ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>)));

        }

        /// <summary>
        /// Awaits the full-detail key-change call and returns just the list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> localVarResponse = await KeyChangesRepeatIdentifierDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async mirror of the key-change request: identical parameters and header handling, with
        /// an awaited transport call.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>>> KeyChangesRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/repeatIdentifierDescriptors/keyChanges";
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

            // Query pairs are appended in this fixed line order whatever the caller's argument
            // order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is taken from the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking key-change call.
                Exception exception = ExceptionFactory("KeyChangesRepeatIdentifierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only after the factory has declined to throw.
            return new ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>)));

        }

        /// <summary>
        /// Creates a descriptor with POST and returns only the status code and headers; Data is
        /// passed as null. A null model throws ApiException with code 400 before anything is sent.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostRepeatIdentifierDescriptorWithHttpInfo(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor)
        {
            // verify the required parameter 'repeatIdentifierDescriptor' is set
            if (repeatIdentifierDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'repeatIdentifierDescriptor' when calling RepeatIdentifierDescriptorsApi->PostRepeatIdentifierDescriptor");

            // This is the listing path; the POST method passed to CallApi below is what makes the
            // call a create.
            var path = "/ralvobex/repeatIdentifierDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody starts as null and is filled from the model before the request is made.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // This Content-Type matters here, because this call sends a JSON body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is turned into the request body by ApiClient.Serialize. The serialized
            // form is what CallApi receives as postBody.
            if (repeatIdentifierDescriptor != null && repeatIdentifierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(repeatIdentifierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = repeatIdentifierDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The Bearer header is added only when Configuration.AccessToken is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept because this call returns no data; status and headers are
            // all the caller gets.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory for creates.
                Exception exception = ExceptionFactory("PostRepeatIdentifierDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; any content in the response body is not read by this method.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full-detail create and discards its result, so failures surface only as
        /// exceptions.
        /// </summary>
        public async System.Threading.Tasks.Task PostRepeatIdentifierDescriptorAsync(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor)
        {
             await PostRepeatIdentifierDescriptorAsyncWithHttpInfo(repeatIdentifierDescriptor);

        }

        /// <summary>
        /// Async mirror of the create. It checks the model for null first, serializes it as the
        /// body, and awaits CallApiAsync with POST.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostRepeatIdentifierDescriptorAsyncWithHttpInfo(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor)
        {
            // verify the required parameter 'repeatIdentifierDescriptor' is set
            if (repeatIdentifierDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'repeatIdentifierDescriptor' when calling RepeatIdentifierDescriptorsApi->PostRepeatIdentifierDescriptor");

            var path = "/ralvobex/repeatIdentifierDescriptors";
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

            // Serialization runs before the token is added, so a serializer exception stops the
            // call before any request is made.
            if (repeatIdentifierDescriptor != null && repeatIdentifierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(repeatIdentifierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = repeatIdentifierDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // Error mapping decides whether the create's response counts as failure; status and
            // headers are returned only when the factory gives back null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostRepeatIdentifierDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Replaces the descriptor at the given id with PUT. id is checked before the model, so
        /// when both are null the ApiException names id. ifMatch is optional.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutRepeatIdentifierDescriptorWithHttpInfo(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->PutRepeatIdentifierDescriptor");
            // verify the required parameter 'repeatIdentifierDescriptor' is set
            if (repeatIdentifierDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'repeatIdentifierDescriptor' when calling RepeatIdentifierDescriptorsApi->PutRepeatIdentifierDescriptor");

            // The {id} placeholder is filled from pathParams, as in delete and fetch by id.
            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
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
            // The JSON Content-Type accompanies the serialized model sent in the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An optional If-Match header. Under standard HTTP it makes the replacement
            // conditional on the stored entity tag; it is inserted with Add, so a same-key default
            // header makes that insertion throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized into the body after the headers are set and before
            // authorization is added.
            if (repeatIdentifierDescriptor != null && repeatIdentifierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(repeatIdentifierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = repeatIdentifierDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is attached only when it is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is captured for the returned ApiResponse, which carries no data.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name reported to the factory for updates.
                Exception exception = ExceptionFactory("PutRepeatIdentifierDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers; the response body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full-detail update and discards its result; only exceptions report failure.
        /// </summary>
        public async System.Threading.Tasks.Task PutRepeatIdentifierDescriptorAsync(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null)
        {
             await PutRepeatIdentifierDescriptorAsyncWithHttpInfo(id, repeatIdentifierDescriptor, ifMatch);

        }

        /// <summary>
        /// Async mirror of the update, with the same two required checks in the same order, the
        /// same optional If-Match, and the same serialized body, sent through an awaited PUT.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutRepeatIdentifierDescriptorAsyncWithHttpInfo(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling RepeatIdentifierDescriptorsApi->PutRepeatIdentifierDescriptor");
            // verify the required parameter 'repeatIdentifierDescriptor' is set
            if (repeatIdentifierDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'repeatIdentifierDescriptor' when calling RepeatIdentifierDescriptorsApi->PutRepeatIdentifierDescriptor");

            var path = "/ralvobex/repeatIdentifierDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when a tag is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model passes through ApiClient.Serialize before the awaited request is made.
            if (repeatIdentifierDescriptor != null && repeatIdentifierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(repeatIdentifierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = repeatIdentifierDescriptor; // byte array
            }

            // authentication (oauth2_client_credentials_grant) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization follows the same non-empty-token rule as every other method here.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // Runs only after the awaited call completes; a non-null exception from the factory
            // propagates out of the returned task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutRepeatIdentifierDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns only status and headers for the update; a repeated response header name
            // makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

    }
}
