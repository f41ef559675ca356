using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for the academic honor category descriptor resource. Each operation comes in four
    /// forms: plain, WithHttpInfo, Async and AsyncWithHttpInfo. The plain forms return only Data.
    /// The WithHttpInfo forms also return the status code and response headers, and they are the
    /// only way to read ETag or total-count headers. Every form reads Configuration when it runs,
    /// so a change to Configuration between calls changes the base client, token and default
    /// headers of the next request.
    /// </summary>
    public class AcademicHonorCategoryDescriptorsApi : IAcademicHonorCategoryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Until a constructor body runs, this delegate returns null for every response, so no
        /// reply would become an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a Configuration of its own holding only the given base path. Instances made this
        /// way share no token or default headers with Configuration.Default.
        /// </summary>
        public AcademicHonorCategoryDescriptorsApi(string basePath)
        {
            this.Configuration = new Client.Configuration { BasePath = basePath };

            // All error mapping for this instance goes through this delegate. Assign
            // ExceptionFactory after construction to change which responses throw.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to Configuration.Default rather than a fresh Configuration.
        /// Token and default-header changes made on that object therefore apply to this instance,
        /// and AddDefaultHeader here writes into it.
        /// </summary>
        public AcademicHonorCategoryDescriptorsApi(Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Assigned after Configuration so both constructors finish in the same state, whatever
            // Configuration was passed in.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside Configuration.ApiClient, not from a stored
            // string. The result reflects whichever ApiClient the Configuration holds at the
            // moment of the call.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Each request reads this property several times: once for the default headers, again for
        /// the ApiClient and again for the access token. Replacing it while a request is being
        /// built on another thread can mix settings from two objects in one request.
        /// </summary>
        public Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Every operation reads this property only after the HTTP response has arrived, never
        /// before the request is sent.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate, built with + or Delegate.Combine, has more than one entry
                // in its invocation list and is refused here. Operations read this property after
                // the request has gone out. A multicast value therefore makes every call throw
                // InvalidOperationException after the server has already handled the request, and
                // that includes deletes, posts and puts.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and switches error mapping off entirely. Every response, whatever
            // its status, is then returned as an ApiResponse.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader instead of copying it.
            // Headers added later show through the returned view, but callers cannot add or remove
            // entries through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into Configuration, so the header goes out on every later request from any
            // API object built on that same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns></returns>
        public void DeleteAcademicHonorCategoryDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded. A non-success status reaches the caller only if
            // ExceptionFactory turns it into an exception.
            DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->DeleteAcademicHonorCategoryDescriptorById");

            // ApiClient fills the {id} placeholder from pathParams under the key "id", so the
            // placeholder and the key must keep the same name.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the defaults into a new dictionary, so request-specific headers
            // never leak back into Configuration.DefaultHeader. The copy uses the default
            // case-sensitive comparer. The later Add calls for Accept and If-Match throw
            // ArgumentException if a default header already has exactly that name. Authorization
            // is written by indexer instead, so a non-empty AccessToken replaces a default
            // Authorization entry as "Bearer " plus the token. With an empty or null token, any
            // default Authorization entry goes out unchanged.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The list offers only application/json. The selected value is handed to CallApi even
            // though a delete carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when a value is selected. A null selection leaves that header
            // to the defaults or to RestSharp.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id has already been checked for null above. It goes through ParameterToString
            // before it is placed into the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without ifMatch, the If-Match header is left out and the delete is not tied to any
            // resource version. A usable value is the ETag from an earlier response, which only
            // the WithHttpInfo forms expose.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // By this line the server has already received and acted on the delete. Everything
            // below only interprets the reply.
            int statusCode = (int) response.StatusCode;

            // With a null factory, no status is treated as failure and the method always returns
            // normally.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same for the sync and async delete, so the
                // factory cannot tell the two apart. A null return lets the response through as a
                // success.
                Exception exception = ExceptionFactory("DeleteAcademicHonorCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Response headers become a dictionary keyed by name. ToDictionary throws
            // ArgumentException if two headers share a name, and it does so after the delete has
            // already taken effect. Lookups must use the header name exactly as the server sent
            // it.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAcademicHonorCategoryDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // Awaited without ConfigureAwait(false), so the continuation resumes on the captured
            // synchronization context. Blocking on this task from such a context can deadlock.
            await DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->DeleteAcademicHonorCategoryDescriptorById");

            // Same template as the synchronous delete; the key "id" in pathParams must keep
            // matching the placeholder.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy is made per call, so concurrent calls on one instance do not share
            // header state. The duplicate-name rule for Add applies exactly as in the synchronous
            // form.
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

            // Reached only with a non-null id, because of the check at the top of the method.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Omitting ifMatch sends an unconditional delete, as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Reached only after the awaited call has completed, so the delete has already been
            // processed by the server.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete, so one factory rule
                // covers both.
                Exception exception = ExceptionFactory("DeleteAcademicHonorCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The same header rule applies here: duplicate header names throw after the delete is
            // done.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes operation is used to retrieve deleted resources. Using the optional totalCount=true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.  Deletes are tracked for 364 days.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so the total-count header requested with totalCount=true is
            // lost. Use the WithHttpInfo form to read it from Headers.
            return DeletesAcademicHonorCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes operation is used to retrieve deleted resources. Using the optional totalCount=true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.  Deletes are tracked for 364 days.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // "deletes" is a literal path segment, not an id, so this request fills no path
            // parameters.
            var path = "/ralvobex/academicHonorCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy; Snapshot-Identifier is added with Add below and throws if a default
            // header already uses that exact name.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each paging argument is sent only when it is non-null, so an omitted one leaves the
            // server's default in force. With pages counted from 0 and limit 25, offset is n × 25:
            // the third page is offset 50, limit 25.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The client does not compare minChangeVersion with maxChangeVersion. Both go out as
            // given, and a minimum above the maximum is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // For a sync window, keep maxChangeVersion fixed across all pages so rows changed
            // mid-scan do not shift the pages.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Null omits the parameter, while false is sent explicitly. The total-count header
            // appears only when the server receives true.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, not as a query parameter, and only when set. Pass the same
            // identifier on every page so that all pages read from one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The request has already completed by this line; only the reply is examined from here
            // on.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async deletes call.
                Exception exception = ExceptionFactory("DeletesAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized even when the factory returned null for an error status, so
            // Data then holds whatever Deserialize makes of an error body. The explicit cast
            // throws InvalidCastException if Deserialize returns any other type. Duplicate header
            // names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes operation is used to retrieve deleted resources. Using the optional totalCount=true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.  Deletes are tracked for 364 days.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the WithHttpInfo form and keeps only Data. Headers are discarded, including
             // the total count.
             ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> localVarResponse = await DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // With a factory that returns null for errors, this can be whatever Deserialize
             // produced from an error reply.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes operation is used to retrieve deleted resources. Using the optional totalCount=true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.  Deletes are tracked for 364 days.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same literal "deletes" segment as the synchronous form; no path parameters are used.
            var path = "/ralvobex/academicHonorCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults; the Add calls below throw on an exact name clash
            // with a default header.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // As in the synchronous form, a null offset or limit leaves the server default in
            // place. The next page's offset is the current offset plus limit, for example 25 + 25
            // = 50.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are longs and are forwarded without any ordering check.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only true asks for the total-count header, and only this WithHttpInfo form returns
            // it to the caller.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot travels as a header. Reuse one value across every page of the same
            // scan.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited call has finished here, so the server has answered.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous deletes call.
                Exception exception = ExceptionFactory("DeletesAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs whatever the status was, once the factory has let the response
            // through. A type mismatch in the cast throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource&#39;s key property value(s) in the body of the request (using the \&quot;Get\&quot; pattern). Message body key property values can be retrieved from the items property of the resource listing collection.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="academicHonorCategoryDescriptorId">A surrogate key used to uniquely identify an AcademicHonorCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>List&lt;RalvoBexAcademicHonorCategoryDescriptor&gt;</returns>
        public List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Returns Data only. The WithHttpInfo form is needed to read the total-count header.
            return GetAcademicHonorCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, academicHonorCategoryDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource&#39;s key property value(s) in the body of the request (using the \&quot;Get\&quot; pattern). Message body key property values can be retrieved from the items property of the resource listing collection.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="academicHonorCategoryDescriptorId">A surrogate key used to uniquely identify an AcademicHonorCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAcademicHonorCategoryDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // This collection path is also the POST path. Only the HTTP method separates reading
            // the list from creating a resource.
            var path = "/ralvobex/academicHonorCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers; Add below throws on an exact name clash.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null offset and limit leave the server defaults in force. For example, items 101 to
            // 125 are offset 100, limit 25.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent unchecked and independently of each other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only a non-null value is sent. False and null differ in the request, but neither
            // yields the total-count header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // An int query filter, distinct from the string id that the by-id operations place in
            // the path.
            if (academicHonorCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicHonorCategoryDescriptorId", academicHonorCategoryDescriptorId)); // query parameter
            // Sent as a header, so it does not affect the query string or the paging pairs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The request has completed and the server has replied by this line.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the async list call.
                Exception exception = ExceptionFactory("GetAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized even from an error reply when the factory returns null. The
            // cast throws if Deserialize yields another type.
            return new ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAcademicHonorCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAcademicHonorCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource&#39;s key property value(s) in the body of the request (using the \&quot;Get\&quot; pattern). Message body key property values can be retrieved from the items property of the resource listing collection.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="academicHonorCategoryDescriptorId">A surrogate key used to uniquely identify an AcademicHonorCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAcademicHonorCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only Data is kept; the headers, including any total count, are dropped.
             ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> localVarResponse = await GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, academicHonorCategoryDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource&#39;s key property value(s) in the body of the request (using the \&quot;Get\&quot; pattern). Message body key property values can be retrieved from the items property of the resource listing collection.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="academicHonorCategoryDescriptorId">A surrogate key used to uniquely identify an AcademicHonorCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAcademicHonorCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // Same collection path as the synchronous list and the POST.
            var path = "/ralvobex/academicHonorCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults; Add throws on an exact name clash with a default
            // header.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Omitted paging values fall back to the server defaults, as in the synchronous form.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total-count header comes back only when true is sent, and only the WithHttpInfo
            // form exposes it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Query filter by surrogate key, sent only when non-null.
            if (academicHonorCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicHonorCategoryDescriptorId", academicHonorCategoryDescriptorId)); // query parameter
            // Snapshot header; keep it the same across the pages of one scan.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited request has completed here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous list call.
                Exception exception = ExceptionFactory("GetAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens whatever the status was, once the factory has let the
            // response through.
            return new ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAcademicHonorCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAcademicHonorCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>RalvoBexAcademicHonorCategoryDescriptor</returns>
        public RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns Data only. The ETag needed for later If-None-Match or If-Match calls is in
            // the headers of the WithHttpInfo form.
            return GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>ApiResponse of RalvoBexAcademicHonorCategoryDescriptor</returns>
        public ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->GetAcademicHonorCategoryDescriptorsById");

            // The {id} placeholder is filled from pathParams under the same key name.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy. If-None-Match and Snapshot-Identifier are added with Add and throw
            // if a default header already has that exact name.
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

            // The id was null-checked above. It goes through ParameterToString before it is placed
            // into the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When the ETag still matches, the reply may carry no representation. Whether that
            // reaches the caller as an exception or as an ApiResponse with empty Data depends on
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Sent as a header and only when set. It is independent of If-None-Match, and both can
            // be sent together.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The request has completed by this line.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async get-by-id call.
                Exception exception = ExceptionFactory("GetAcademicHonorCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single resource is deserialized whatever the status was, once the factory lets
            // the response through. The cast throws InvalidCastException on a type mismatch.
            // Headers, including ETag, are available only from this return value.
            return new ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAcademicHonorCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAcademicHonorCategoryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of RalvoBexAcademicHonorCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Keeps Data only, so the ETag from the reply is lost.
             ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> localVarResponse = await GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource representation identified by the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAcademicHonorCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->GetAcademicHonorCategoryDescriptorsById");

            // Same template and key name as the synchronous get by id.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy; the header Add calls below throw on an exact name clash.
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

            // Reached with a non-null id only, because of the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional ETag from an earlier read; it is left out when null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot header, sent only when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited request has finished here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous get by id.
                Exception exception = ExceptionFactory("GetAcademicHonorCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body whatever the status was, provided the factory returned null.
            return new ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAcademicHonorCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAcademicHonorCategoryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves key changes (new key values assigned to previously existing resources). The KeyChanges operation is used to retrieve new identifier values (key value(s)) assigned to previously existing resources. The key value change semantics are such that if a resource with key value of \&quot;6\&quot; is assigned a new key value of \&quot;7\&quot;, the new key value (\&quot;7\&quot;) will be available in the operation and the old key value (\&quot;6\&quot;) will be ignored.  KeyChanges to new resources are ignored because in the case of new resources there is no change in key value since the initial assignment of a key value. Using the optional totalCount&#x3D;true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns Data only, so the total-count header is dropped.
            return KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves key changes (new key values assigned to previously existing resources). The KeyChanges operation is used to retrieve new identifier values (key value(s)) assigned to previously existing resources. The key value change semantics are such that if a resource with key value of \&quot;6\&quot; is assigned a new key value of \&quot;7\&quot;, the new key value (\&quot;7\&quot;) will be available in the operation and the old key value (\&quot;6\&quot;) will be ignored.  KeyChanges to new resources are ignored because in the case of new resources there is no change in key value since the initial assignment of a key value. Using the optional totalCount&#x3D;true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // "keyChanges" is a literal segment, so this request fills no path parameters.
            var path = "/ralvobex/academicHonorCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy; Snapshot-Identifier uses Add and throws on an exact name clash.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Omitted paging values leave the server defaults in place. Offset 0, limit 25, then
            // offset 25, and so on.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The minimum and maximum are not checked against each other on the client.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Holding the maximum fixed across pages keeps one sync window stable while paging.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only true requests the total-count header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query. Send the same value on every page of one scan.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The server has already answered by this line.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async key-changes call.
                Exception exception = ExceptionFactory("KeyChangesAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized even from an error reply when the factory returns null. A
            // mismatched type makes the cast throw.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes (new key values assigned to previously existing resources). The KeyChanges operation is used to retrieve new identifier values (key value(s)) assigned to previously existing resources. The key value change semantics are such that if a resource with key value of \&quot;6\&quot; is assigned a new key value of \&quot;7\&quot;, the new key value (\&quot;7\&quot;) will be available in the operation and the old key value (\&quot;6\&quot;) will be ignored.  KeyChanges to new resources are ignored because in the case of new resources there is no change in key value since the initial assignment of a key value. Using the optional totalCount&#x3D;true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Keeps Data only, so the total-count header is discarded.
             ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Can hold a deserialized error body when the factory lets an error status through.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes (new key values assigned to previously existing resources). The KeyChanges operation is used to retrieve new identifier values (key value(s)) assigned to previously existing resources. The key value change semantics are such that if a resource with key value of \&quot;6\&quot; is assigned a new key value of \&quot;7\&quot;, the new key value (\&quot;7\&quot;) will be available in the operation and the old key value (\&quot;6\&quot;) will be ignored.  KeyChanges to new resources are ignored because in the case of new resources there is no change in key value since the initial assignment of a key value. Using the optional totalCount&#x3D;true query parameter will return the total number of rows (without paging parameter values considered) as the HTTP response header X-TOTAL-COUNT.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the number of items to be retrieved. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier for point in time consistency (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same literal "keyChanges" segment as the synchronous form.
            var path = "/ralvobex/academicHonorCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults; Add throws on an exact name clash.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null paging arguments fall back to the server defaults.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds are forwarded unchecked.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total-count header is requested only by true and is readable only from the
            // WithHttpInfo result.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot header, sent only when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited call has completed here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesAcademicHonorCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserializes whatever the status was, once the factory lets the response through.
            return new ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates a resource idempotently, where the resource identifier is specified by the client. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostAcademicHonorCategoryDescriptor(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor)
        {
            // The result is discarded. A failure surfaces only through ExceptionFactory.
            PostAcademicHonorCategoryDescriptorWithHttpInfo(academicHonorCategoryDescriptor);
        }

        /// <summary>
        /// Creates or updates a resource idempotently, where the resource identifier is specified by the client. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor)
        {
            // verify the required parameter 'academicHonorCategoryDescriptor' is set
            if (academicHonorCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'academicHonorCategoryDescriptor' when calling AcademicHonorCategoryDescriptorsApi->PostAcademicHonorCategoryDescriptor");

            // The collection path carries no id. The body holds the client-specified identity that
            // decides whether the server creates or updates.
            var path = "/ralvobex/academicHonorCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults; only Accept is added with Add here, and
            // Authorization is set by indexer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The body sent below is JSON, matching the only content type offered here.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized by ApiClient.Serialize before anything is sent. A
            // serialization failure therefore throws with no request made.
            if (academicHonorCategoryDescriptor != null && academicHonorCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(academicHonorCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = academicHonorCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The server has already processed the create or update by this line.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async post.
                Exception exception = ExceptionFactory("PostAcademicHonorCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers come back; the response body is never read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates a resource idempotently, where the resource identifier is specified by the client. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAcademicHonorCategoryDescriptorAsync(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor)
        {
            // Awaited without ConfigureAwait(false), so the continuation resumes on the captured
            // context.
            await PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo(academicHonorCategoryDescriptor);

        }

        /// <summary>
        /// Creates or updates a resource idempotently, where the resource identifier is specified by the client. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor)
        {
            // verify the required parameter 'academicHonorCategoryDescriptor' is set
            if (academicHonorCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'academicHonorCategoryDescriptor' when calling AcademicHonorCategoryDescriptorsApi->PostAcademicHonorCategoryDescriptor");

            // Same collection path as the synchronous post, with no id segment.
            var path = "/ralvobex/academicHonorCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, so concurrent posts on one instance do not share header
            // state.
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

            // Serialization runs before the request, so a failure here means nothing was sent.
            if (academicHonorCategoryDescriptor != null && academicHonorCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(academicHonorCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = academicHonorCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited post has completed here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous post.
                Exception exception = ExceptionFactory("PostAcademicHonorCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; no body is deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns></returns>
        public void PutAcademicHonorCategoryDescriptor(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null)
        {
            // The result is discarded. A failed update is visible only if ExceptionFactory throws
            // for it.
            PutAcademicHonorCategoryDescriptorWithHttpInfo(id, academicHonorCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->PutAcademicHonorCategoryDescriptor");
            // verify the required parameter 'academicHonorCategoryDescriptor' is set
            if (academicHonorCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'academicHonorCategoryDescriptor' when calling AcademicHonorCategoryDescriptorsApi->PutAcademicHonorCategoryDescriptor");

            // The id fills the {id} placeholder, and the body carries the full representation that
            // replaces the resource.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy. If-Match is added with Add and throws if a default header already
            // has that exact name.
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

            // The id was null-checked above and goes through ParameterToString before
            // substitution.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without ifMatch the update is unconditional. With it, the value should be the ETag
            // last read through a WithHttpInfo call.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized before the Authorization header is set and before sending, so
            // a serialization failure aborts the call with no request made.
            if (academicHonorCategoryDescriptor != null && academicHonorCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(academicHonorCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = academicHonorCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The update has already been applied or rejected by the server by this line.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async put.
                Exception exception = ExceptionFactory("PutAcademicHonorCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers only. Read the new ETag from Headers if a later conditional call
            // needs it.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAcademicHonorCategoryDescriptorAsync(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null)
        {
            // Awaited without ConfigureAwait(false); blocking on this task from a synchronization
            // context can deadlock.
            await PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo(id, academicHonorCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="academicHonorCategoryDescriptor">The JSON representation of the \&quot;AcademicHonorCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AcademicHonorCategoryDescriptorsApi->PutAcademicHonorCategoryDescriptor");
            // verify the required parameter 'academicHonorCategoryDescriptor' is set
            if (academicHonorCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'academicHonorCategoryDescriptor' when calling AcademicHonorCategoryDescriptorsApi->PutAcademicHonorCategoryDescriptor");

            // Same template and key name as the synchronous put.
            var path = "/ralvobex/academicHonorCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy; If-Match uses Add and throws on an exact name clash with a default
            // header.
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

            // Reached only with a non-null id.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Omitting ifMatch sends an unconditional update, as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialization happens before sending, so a failure here means no request went out.
            if (academicHonorCategoryDescriptor != null && academicHonorCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(academicHonorCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = academicHonorCategoryDescriptor; // byte array
            }

            // authentication (oauth2) required

            // update OAuth2 header info before we make the request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The awaited put has completed here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous put.
                Exception exception = ExceptionFactory("PutAcademicHonorCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; any new ETag is available only through this return value.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
