namespace MelbeLix.Sdk.v6.Api.Composites
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using System.Threading.Tasks;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Composites;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StaffEducationOrganizationContactAssociationsApi : IStaffEducationOrganizationContactAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The initial factory returns null, which means "no exception". Both constructors then
        /// replace it with Configuration.DefaultExceptionFactory, so this lambda only applies if a
        /// caller sets the property back to something equivalent.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        public StaffEducationOrganizationContactAssociationsApi(String basePath)
        {
            // This constructor creates a private Configuration that holds only the base path, so
            // it does not share headers or tokens with Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // The default factory replaces the no-op field initializer. Call sites only throw when
            // this factory returns a non-null exception.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StaffEducationOrganizationContactAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // With no argument, the shared Configuration.Default instance is used. Any change made
            // to it through one API object is seen by every other object built the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The factory is reset to the default even when a custom configuration is passed in,
            // so a custom factory must be assigned after construction.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read from the RestClient inside ApiClient, not from
            // Configuration.BasePath, so the two can differ if ApiClient is replaced after
            // construction.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate is rejected because each call site expects one exception or
                // null from the factory, and a multicast call would return only the last handler's
                // result. The check runs on every read of the property, and each request reads it
                // twice.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than a
            // snapshot, so later additions to the configuration show through the returned view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header is written to the Configuration, so it is shared by every API object that
            // uses the same Configuration instance.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed when a GET operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        public void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. Failures reach the caller only as exceptions from the
             // ExceptionFactory.
             DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed when a GET operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The {id} placeholder is filled from pathParams by ApiClient, so the "id" key added
            // below must match this token exactly.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a per-call dictionary, so the Accept, If-Match,
            // Snapshot-Identifier and Authorization entries added below never change the shared
            // Configuration.DefaultHeader. Because the copy keeps the default entries, the later
            // Add calls throw ArgumentException if a default header already uses the same name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type header is still chosen for a DELETE with no body, because CallApi
            // takes it as an argument on every request.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent, and the server then picks the format.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id has already been checked for null above, so this branch always runs. The id
            // is passed through ParameterToString before it is placed in the URL.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. Without it the delete is unconditional rather
            // than tied to a previously read _etag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // An empty or null AccessToken sends no Authorization header at all. The indexer is
            // used instead of Add, so this value replaces any Authorization entry copied from the
            // default headers and never throws on a duplicate.
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // HttpStatusCode is cast to its numeric value, for example NotFound becomes 404. A
            // transport failure with no response gives 0.
            int statusCode = (int) response.StatusCode;

            // Whether a status code counts as a failure is decided by the factory alone. If it
            // returns null for a non-success status, the method returns normally with that status
            // code in the ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                if (exception != null) throw exception;
            }

            // Enumerable.ToDictionary requires unique keys, so a response that repeats a header
            // name raises ArgumentException here. Header values are flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed when a GET operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null)
        {
             // This awaits the WithHttpInfo variant and drops its ApiResponse, so error handling
             // is the same as the synchronous path.
             await DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed when a GET operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The path template and parameter keys must stay identical to the synchronous delete
            // so both variants address the same resource.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The per-call copy of the default headers isolates concurrent async calls from each
            // other's added headers.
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
            // The If-Match rule is the same as for the synchronous delete: it is sent only when
            // non-null.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The token is read when the call is made, so a token changed on the Configuration
            // while earlier calls are pending applies only to later calls.
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A status of 0 here means no HTTP response was received. The factory still decides
            // whether this throws.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a delete. Only the status code and headers carry
            // information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> DeletesStaffEducationOrganizationContactAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Only the deserialized list is returned. Headers such as Total-Count are available
            // only through the WithHttpInfo variant.
            return DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {

            // This path needs no path parameters, so pathParams stays empty.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";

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

            // Only null is omitted. An explicit 0 is still sent as offset=0, while leaving it null
            // lets the server default apply.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit lets the server use its own page size, 25 according to the parameter
            // docs. When paging with offset, the step must equal the limit actually in effect. For
            // example, limit 25 gives offsets 0, 25, 50.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are optional and independent, so either end of the range
            // may be left open.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total count is only requested, not read here. It comes back in the Total-Count
            // response header, which this overload exposes through ApiResponse.Headers.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a request header, not a query parameter. Reusing
            // the same value across pages keeps every page of the sequence reading the same
            // snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status, for example 200 for a page of results, including an empty page.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list. An empty JSON array gives an empty list, and
            // whether an empty body gives null depends on ApiClient.Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
             // Only Data is returned, so Total-Count and other headers are lost in this overload.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> localVarResponse = await DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {

            // The endpoint is the same deletes feed as the synchronous call. Keep both paths in
            // step.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";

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

            // As in the synchronous call, only null values are left out of the query string.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header must carry the same identifier on every page of one sequence for
            // the results to stay consistent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code of the async response. A value of 0 means no HTTP response was
            // received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a list of the requested type or null. Any other
            // runtime type would raise InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple optional filters based upon the resource&#39;s property values are supported. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle">Title of the education organization staff member&#39;s contact. (optional)</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="contactTypeDescriptor">The type of contact. Examples of contact types include parent/guardian and emergency contact. (optional)</param>
        /// <param name="electronicMailAddress">The email address associated with the staff member. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string contactTitle = null, int? educationOrganizationId = default, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. The filter arguments are forwarded positionally, so the order
            // must match the WithHttpInfo signature exactly.
            return GetStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple optional filters based upon the resource&#39;s property values are supported. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle">Title of the education organization staff member&#39;s contact. (optional)</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="contactTypeDescriptor">The type of contact. Examples of contact types include parent/guardian and emergency contact. (optional)</param>
        /// <param name="electronicMailAddress">The email address associated with the staff member. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string contactTitle = null, int? educationOrganizationId = default, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // The list endpoint takes no id in the path. An id given here is sent as a query
            // filter instead.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";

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

            // Each filter is added only when non-null. An empty string is not null, so it is still
            // sent as an empty filter value.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters are combined by the server. The client only lists them as separate query
            // pairs, in this fixed order.
            if (contactTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            // The nullable int lets "no filter" be told apart from filtering on organisation 0.
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            // Here id is an optional query filter, unlike the required path id in the by-id calls.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier travels as a header, the same as in the change-tracking
            // calls.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code, for example 200 for a page of results, including an empty page.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is a page of resources. An empty match set comes back as an empty list
            // rather than an exception.
            return new ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple optional filters based upon the resource&#39;s property values are supported. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle">Title of the education organization staff member&#39;s contact. (optional)</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="contactTypeDescriptor">The type of contact. Examples of contact types include parent/guardian and emergency contact. (optional)</param>
        /// <param name="electronicMailAddress">The email address associated with the staff member. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string contactTitle = null, int? educationOrganizationId = default, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
             // The twelve arguments are forwarded in declaration order. Inserting a parameter
             // requires updating this call and the async WithHttpInfo call together.
             ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> localVarResponse = await GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Multiple optional filters based upon the resource&#39;s property values are supported. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle">Title of the education organization staff member&#39;s contact. (optional)</param>
        /// <param name="educationOrganizationId">Identifier assigned to an education organization. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="contactTypeDescriptor">The type of contact. Examples of contact types include parent/guardian and emergency contact. (optional)</param>
        /// <param name="electronicMailAddress">The email address associated with the staff member. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string contactTitle = null, int? educationOrganizationId = default, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // Same endpoint and query construction as the synchronous list call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";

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

            // Only null values are omitted. An offset of 0 is still sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (contactTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The Snapshot-Identifier is added with Add, so a default header with the same name
            // throws ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code of the async response. A value of 0 means no HTTP response was
            // received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of resources or null back from Deserialize.
            return new ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  The resource identifier is revealed when a GET (list) operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Allows a conditional retrieval based upon the _etag value from a previously retrieved resource.  When the If-None-Match header is included in a GET request and the matching resource has the same non-zero-length _etag value, a 304 Not Modified response with no body is returned.  If the resource does not match the _etag value, the resource is retrieved and returned with the current _etag value for that resource.  If If-None-Match: \&quot;\&quot; (empty _etag value) is included in the request AND there is a current resource with an _etag value of 0 length/empty (underlying database provider does not support _etag values), the resource will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // With If-None-Match, a 304 response has no body. Unless the factory throws for 304,
            // Data is then whatever Deserialize gives for an empty body.
            return GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  The resource identifier is revealed when a GET (list) operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Allows a conditional retrieval based upon the _etag value from a previously retrieved resource.  When the If-None-Match header is included in a GET request and the matching resource has the same non-zero-length _etag value, a 304 Not Modified response with no body is returned.  If the resource does not match the _etag value, the resource is retrieved and returned with the current _etag value for that resource.  If If-None-Match: \&quot;\&quot; (empty _etag value) is included in the request AND there is a current resource with an _etag value of 0 length/empty (underlying database provider does not support _etag values), the resource will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // The id is required and is substituted into the path, not sent as a query filter.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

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

            // The id has already been checked for null above, so this branch always runs.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when non-null. An empty string is still sent, which the
            // parameter docs describe as matching resources without an _etag.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot reads make a by-id fetch consistent with list pages taken under the same
            // identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // 304 is a possible status here when If-None-Match matches the current _etag.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A single resource is deserialized. For a 304 there is no body to read.
            return new ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffEducationOrganizationContactAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  The resource identifier is revealed when a GET (list) operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Allows a conditional retrieval based upon the _etag value from a previously retrieved resource.  When the If-None-Match header is included in a GET request and the matching resource has the same non-zero-length _etag value, a 304 Not Modified response with no body is returned.  If the resource does not match the _etag value, the resource is retrieved and returned with the current _etag value for that resource.  If If-None-Match: \&quot;\&quot; (empty _etag value) is included in the request AND there is a current resource with an _etag value of 0 length/empty (underlying database provider does not support _etag values), the resource will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so a caller cannot tell a 304 apart from other results
             // through this overload.
             ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> localVarResponse = await GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  The resource identifier is revealed when a GET (list) operation is performed. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Allows a conditional retrieval based upon the _etag value from a previously retrieved resource.  When the If-None-Match header is included in a GET request and the matching resource has the same non-zero-length _etag value, a 304 Not Modified response with no body is returned.  If the resource does not match the _etag value, the resource is retrieved and returned with the current _etag value for that resource.  If If-None-Match: \&quot;\&quot; (empty _etag value) is included in the request AND there is a current resource with an _etag value of 0 length/empty (underlying database provider does not support _etag values), the resource will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffEducationOrganizationContactAssociation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // Same templated path as the synchronous by-id call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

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

            // The id has already been checked for null above, so this branch always runs.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-None-Match rule is the same as for the synchronous by-id call: it is sent
            // only when non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code. 304 is possible when If-None-Match matches.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The single resource is deserialized. For a 304 there is no body.
            return new ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffEducationOrganizationContactAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> KeyChangesStaffEducationOrganizationContactAssociations(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Only Data is returned. Use the WithHttpInfo variant to read Total-Count.
            return KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {

            // The key-changes feed uses the same paging and change-version parameters as the
            // deletes feed.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";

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

            // Only null values are omitted. An explicit 0 is still sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header. It must be reused unchanged across the
            // pages of one sequence.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code, for example 200 for a page of key changes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The body deserializes into a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
             // Only Data is returned, so headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> localVarResponse = await KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version.  The snapshot identifier of the first response must be supplied as a query parameter in subsequent requests.  #### Ordering results   Results will be ordered in ascending order by change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that a snapshot should be created to ensure response consistency across a sequence of change queries  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>> KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {

            // Same endpoint as the synchronous key-changes call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";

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

            // As in the synchronous call, only null values are left out of the query string.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header follows the same reuse rule across pages.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code of the async response. A value of 0 means no HTTP response was
            // received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of key-change records or null.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to POST can be enumerated or singular. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        public void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // The POST both creates and updates by natural key, so repeating the same body
             // targets the same resource rather than adding a duplicate.
             PostStaffEducationOrganizationContactAssociationWithHttpInfo(staffEducationOrganizationContactAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to POST can be enumerated or singular. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // POST goes to the collection path, and no id is supplied by the client.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";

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

            // The null case was rejected above, so for this model type the serialize branch always
            // runs.
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient before sending, so postBody holds the
                // serialized form rather than the object.
                postBody = Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code. The body is not read, so Data is always null.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here identifies the call to the factory and must stay
                // in step with the method name.
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", response);
                if (exception != null) throw exception;
            }

            // The POST returns no Data, so only the status code and headers such as Location are
            // available to the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to POST can be enumerated or singular. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // The ApiResponse is discarded. Failures reach the caller only through exceptions
             // from the ExceptionFactory.
             await PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(staffEducationOrganizationContactAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to POST can be enumerated or singular. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // Same collection path as the synchronous POST.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";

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

            // The body was checked for null above, so the serialize branch always runs for this
            // model type.
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code of the async response. A value of 0 means no HTTP response was
            // received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this call. Only the status code and headers carry
            // information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  If the resource does not exist, the API will respond with a 201 Created status code and the new resource will be available at the URL specified in the response header.  The resource identifier is revealed when a GET (list) operation is performed.  The body of the resource when performing a GET can be used as the document for a PUT operation to update a specific resource.  In production environments the API server may not allow creating resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        public void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // A PUT may create the resource when the id does not exist, which the status returned
             // through the WithHttpInfo variant shows as 201.
             PutStaffEducationOrganizationContactAssociationWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  If the resource does not exist, the API will respond with a 201 Created status code and the new resource will be available at the URL specified in the response header.  The resource identifier is revealed when a GET (list) operation is performed.  The body of the resource when performing a GET can be used as the document for a PUT operation to update a specific resource.  In production environments the API server may not allow creating resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // The PUT uses the same {id} template as the by-id GET and the delete.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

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

            // The id has already been checked for null above, so this branch always runs.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match ties the update to a previously read _etag. Without it the PUT overwrites
            // unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both arguments were validated above, so the model is always serialized here.
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code. It separates an update from a create, 201 for the latter.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the response before any result is built, so a failed
                // If-Match surfaces here only if the factory throws for it.
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a PUT. Callers read the status code and any Location header.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  If the resource does not exist, the API will respond with a 201 Created status code and the new resource will be available at the URL specified in the response header.  The resource identifier is revealed when a GET (list) operation is performed.  The body of the resource when performing a GET can be used as the document for a PUT operation to update a specific resource.  In production environments the API server may not allow creating resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a caller cannot tell a create from an update
             // through this overload.
             await PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  If the resource does not exist, the API will respond with a 201 Created status code and the new resource will be available at the URL specified in the response header.  The resource identifier is revealed when a GET (list) operation is performed.  The body of the resource when performing a GET can be used as the document for a PUT operation to update a specific resource.  In production environments the API server may not allow creating resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">Used to make optimistic updates, providing the previously retreived _etag value for a resource.  The PUT will only succeed if the current _etag matches the If-Match value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // Same templated path as the synchronous PUT.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";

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

            // The id has already been checked for null above, so this branch always runs.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, the same as in the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both arguments were validated above, so the model is always serialized here.
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }
            if(!String.IsNullOrEmpty(Configuration.AccessToken))
             headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status code of the async response. 201 means the PUT created the resource.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this call. Only the status code and headers carry
            // information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
