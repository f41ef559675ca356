using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LanguageInstructionProgramServiceDescriptorsApi : ILanguageInstructionProgramServiceDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Placeholder that never produces an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so it only stays in effect if a caller assigns it
        /// again.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageInstructionProgramServiceDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public LanguageInstructionProgramServiceDescriptorsApi(String basePath)
        {
            // This constructor builds its own Configuration from the base path, so it shares no
            // token or headers with Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageInstructionProgramServiceDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public LanguageInstructionProgramServiceDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default. Instances built
            // this way share its AccessToken, DefaultHeader and ApiClient, so changing one changes
            // all of them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

       /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient, not from a property on
            // Configuration. Replacing Configuration.ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined (multicast) delegate would return only the last handler's result, so
                // it is rejected. The check runs on every read, so after a `+=` on
                // ExceptionFactory every API call in this class throws InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Setting null is allowed. Every call then skips error mapping and returns an
            // ApiResponse whatever the HTTP status.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing LanguageInstructionProgramServiceDescriptor resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns></returns>
        public void DeleteLanguageInstructionProgramServiceDescriptorById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded; use the WithHttpInfo form to read the status code or
             // headers such as ETag.
             DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing LanguageInstructionProgramServiceDescriptor resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->DeleteLanguageInstructionProgramServiceDescriptorById");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, so Accept, If-Match, Snapshot-Identifier and
            // Authorization never leak into Configuration.DefaultHeader. Because Add is used
            // below, a default header already named Accept, If-Match or Snapshot-Identifier makes
            // Dictionary.Add throw ArgumentException before any request is sent. Authorization is
            // assigned through the indexer, so it replaces a default one instead of throwing.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            // Accept is sent only when SelectHeaderAccept returns a value; with a null result the
            // request carries no Accept header.
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete is not conditional on an
            // earlier ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is not checked here. Whether a non-success response becomes an
            // exception is decided only by ExceptionFactory below.
            int statusCode = (int) response.StatusCode;

        
        // The property getter runs twice here, so the multicast check applies on each call. With a
        // null factory, error responses are returned as ordinary ApiResponse objects.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteLanguageInstructionProgramServiceDescriptorById", response);
            if (exception != null) throw exception;
        }
            
            // ToDictionary throws ArgumentException if the response repeats a header name with
            // exactly the same case, so such a response fails here even after the status check
            // passed. Delete has no body, so Data is always null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing LanguageInstructionProgramServiceDescriptor resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync(string id, string ifMatch = null)
        {
             await DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing LanguageInstructionProgramServiceDescriptor resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->DeleteLanguageInstructionProgramServiceDescriptorById");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        // Same rule as the blocking form: only ExceptionFactory turns a failed response into an
        // exception.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteLanguageInstructionProgramServiceDescriptorById", response);
            if (exception != null) throw exception;
        }
            
            // Same duplicate-header rule as the blocking form; Data is always null for delete.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Deleted Resources&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> DeletesLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> localVarResponse = DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            // Only Data is returned, so response headers such as Total-Count are dropped; use the
            // WithHttpInfo form to read them.
            return localVarResponse.Data;
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Deleted Resources&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> > DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/deletes";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // Each paging or filter value is added only when non-null, so omitted values leave the
            // server's defaults in effect. For example, offset 100 with limit 25 asks for items
            // 101 to 125.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot token travels as a request header, not as a query parameter like the
            // paging values.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        // Failures surface here only through ExceptionFactory; with a null factory the
        // deserialized list may not reflect a successful call.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            // The list is built by ApiClient.Deserialize from the response body. The Total-Count
            // header requested through totalCount is available only in the returned header
            // dictionary.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Deleted Resources&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> localVarResponse = await DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Deleted Resources&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/deletes";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // Same rule as the blocking form: only non-null values become query parameters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves LanguageInstructionProgramServiceDescriptor resources, optionally filtered and paged using the supplied parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="languageInstructionProgramServiceDescriptorId"></param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexLanguageInstructionProgramServiceDescriptor&gt;</returns>
        public List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
            MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> localVarResponse = GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, languageInstructionProgramServiceDescriptorId, snapshotIdentifier);
            // Headers, including Total-Count, are dropped; only the deserialized list is returned.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves LanguageInstructionProgramServiceDescriptor resources, optionally filtered and paged using the supplied parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="languageInstructionProgramServiceDescriptorId"></param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLanguageInstructionProgramServiceDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexLanguageInstructionProgramServiceDescriptor> > GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is an int query parameter. It is separate from the string
            // resource id used in the {id} path of the by-id calls.
            if (languageInstructionProgramServiceDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageInstructionProgramServiceDescriptorId", languageInstructionProgramServiceDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            // Deserialization uses the response body whatever the status when ExceptionFactory
            // returns no exception.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLanguageInstructionProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLanguageInstructionProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves LanguageInstructionProgramServiceDescriptor resources, optionally filtered and paged using the supplied parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="languageInstructionProgramServiceDescriptorId"></param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLanguageInstructionProgramServiceDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> localVarResponse = await GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, languageInstructionProgramServiceDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves LanguageInstructionProgramServiceDescriptor resources, optionally filtered and paged using the supplied parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="languageInstructionProgramServiceDescriptorId"></param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a get deleted snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLanguageInstructionProgramServiceDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (languageInstructionProgramServiceDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "languageInstructionProgramServiceDescriptorId", languageInstructionProgramServiceDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLanguageInstructionProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLanguageInstructionProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// This GET operation retrieves a resource by the specified resource identifier. This is an optional capability for RalvoBex API servers, and some servers may return 405 Method Not Allowed if they have chosen not to implement it.  A successful response includes an ETag for the representation in the RESTful response header. (Note that APIs prior to a 6.1 version may include the value in the form of a \&quot;_etag\&quot; property included in the resource representation.) This value may subsequently be used to supply an \&quot;If-Match\&quot; request header for a PUT or DELETE operation to enable optimistic concurrency.  The GET operation on multi-school years resources (such as Section) may include a \&quot;School-Year\&quot; request header indicating which school year to return data for. This operation on such resources is constrained to a single year. If \&quot;School-Year\&quot; is not specified for a multi-school year resource, the current school year will be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Previously returned ETag header value, used here to xref If-Match.  This request header may be used with any GET request, with the exception of GETs in a snapshot context. When the previously returned ETag header value is used, the response will be 304 Not Modified if the resource representation would not be different than the value provided via the If-None-Match request header. If If-None-Match is provided for a GET within a snapshot context, the response will be 400 Bad request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  An error will be returned if a GET with this value is a different resource representation than one included in the snapshot. If a resource is updated in the database after the snapshot was created, the previous representation will be returned in the response. If a resource is deleted in the database after the snapshot was created, it will be returned in the context of the snapshot. (optional)</param>
        /// <returns>RalvoBexLanguageInstructionProgramServiceDescriptor</returns>
        public RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> localVarResponse = GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // Returns only Data, so the ETag header is lost; use the WithHttpInfo form when a
            // later conditional update is planned.
            return localVarResponse.Data;
        }

        /// <summary>
        /// This GET operation retrieves a resource by the specified resource identifier. This is an optional capability for RalvoBex API servers, and some servers may return 405 Method Not Allowed if they have chosen not to implement it.  A successful response includes an ETag for the representation in the RESTful response header. (Note that APIs prior to a 6.1 version may include the value in the form of a \&quot;_etag\&quot; property included in the resource representation.) This value may subsequently be used to supply an \&quot;If-Match\&quot; request header for a PUT or DELETE operation to enable optimistic concurrency.  The GET operation on multi-school years resources (such as Section) may include a \&quot;School-Year\&quot; request header indicating which school year to return data for. This operation on such resources is constrained to a single year. If \&quot;School-Year\&quot; is not specified for a multi-school year resource, the current school year will be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Previously returned ETag header value, used here to xref If-Match.  This request header may be used with any GET request, with the exception of GETs in a snapshot context. When the previously returned ETag header value is used, the response will be 304 Not Modified if the resource representation would not be different than the value provided via the If-None-Match request header. If If-None-Match is provided for a GET within a snapshot context, the response will be 400 Bad request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  An error will be returned if a GET with this value is a different resource representation than one included in the snapshot. If a resource is updated in the database after the snapshot was created, the previous representation will be returned in the response. If a resource is deleted in the database after the snapshot was created, it will be returned in the context of the snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLanguageInstructionProgramServiceDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->GetLanguageInstructionProgramServiceDescriptorsById");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is forwarded only when given. When the server answers 304 there is no
            // body, so Data comes from deserializing an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier and If-None-Match can both be set here; the client sends both
            // and leaves it to the server to reject the combination.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetLanguageInstructionProgramServiceDescriptorsById", response);
            if (exception != null) throw exception;
        }
            
            // The ETag needed for a later If-Match on PUT or DELETE is in the returned headers,
            // not in Data; the plain form drops it.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLanguageInstructionProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLanguageInstructionProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// This GET operation retrieves a resource by the specified resource identifier. This is an optional capability for RalvoBex API servers, and some servers may return 405 Method Not Allowed if they have chosen not to implement it.  A successful response includes an ETag for the representation in the RESTful response header. (Note that APIs prior to a 6.1 version may include the value in the form of a \&quot;_etag\&quot; property included in the resource representation.) This value may subsequently be used to supply an \&quot;If-Match\&quot; request header for a PUT or DELETE operation to enable optimistic concurrency.  The GET operation on multi-school years resources (such as Section) may include a \&quot;School-Year\&quot; request header indicating which school year to return data for. This operation on such resources is constrained to a single year. If \&quot;School-Year\&quot; is not specified for a multi-school year resource, the current school year will be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Previously returned ETag header value, used here to xref If-Match.  This request header may be used with any GET request, with the exception of GETs in a snapshot context. When the previously returned ETag header value is used, the response will be 304 Not Modified if the resource representation would not be different than the value provided via the If-None-Match request header. If If-None-Match is provided for a GET within a snapshot context, the response will be 400 Bad request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  An error will be returned if a GET with this value is a different resource representation than one included in the snapshot. If a resource is updated in the database after the snapshot was created, the previous representation will be returned in the response. If a resource is deleted in the database after the snapshot was created, it will be returned in the context of the snapshot. (optional)</param>
        /// <returns>Task of RalvoBexLanguageInstructionProgramServiceDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> localVarResponse = await GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This GET operation retrieves a resource by the specified resource identifier. This is an optional capability for RalvoBex API servers, and some servers may return 405 Method Not Allowed if they have chosen not to implement it.  A successful response includes an ETag for the representation in the RESTful response header. (Note that APIs prior to a 6.1 version may include the value in the form of a \&quot;_etag\&quot; property included in the resource representation.) This value may subsequently be used to supply an \&quot;If-Match\&quot; request header for a PUT or DELETE operation to enable optimistic concurrency.  The GET operation on multi-school years resources (such as Section) may include a \&quot;School-Year\&quot; request header indicating which school year to return data for. This operation on such resources is constrained to a single year. If \&quot;School-Year\&quot; is not specified for a multi-school year resource, the current school year will be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Previously returned ETag header value, used here to xref If-Match.  This request header may be used with any GET request, with the exception of GETs in a snapshot context. When the previously returned ETag header value is used, the response will be 304 Not Modified if the resource representation would not be different than the value provided via the If-None-Match request header. If If-None-Match is provided for a GET within a snapshot context, the response will be 400 Bad request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  An error will be returned if a GET with this value is a different resource representation than one included in the snapshot. If a resource is updated in the database after the snapshot was created, the previous representation will be returned in the response. If a resource is deleted in the database after the snapshot was created, it will be returned in the context of the snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLanguageInstructionProgramServiceDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->GetLanguageInstructionProgramServiceDescriptorsById");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // Same rules as the blocking by-id call: optional headers are sent only when non-null.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetLanguageInstructionProgramServiceDescriptorsById", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLanguageInstructionProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLanguageInstructionProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Key Changes&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a key changes snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> KeyChangesLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> localVarResponse = KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Key Changes&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a key changes snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> > KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/keyChanges";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // Key-change listing builds the same query set as the delete listing; only the path
            // differs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("KeyChangesLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            // Same handling as the other lists: status is judged only by ExceptionFactory, and
            // headers are kept only in the ApiResponse.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Key Changes&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a key changes snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> localVarResponse = await KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This GET operation provides access to resources using the &quot;Get Key Changes&quot; interface described in the RalvoBex ODS API Profiles specification.  The &quot;token&quot; value for paging using either &#39;offset&#39; + &#39;limit&#39; or &#39;snapshot-identifier&#39; can be found in the Location header of the response to the POST request to initiate the snapshot (when Change Query is enabled in the API configuration).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the deletes after this change version should be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the deletes up to this change version should be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the token to a snapshot created via POST. .  This parameter can only be used in conjunction of the &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; parameters to call and page through a key changes snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/keyChanges";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            
            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("KeyChangesLanguageInstructionProgramServiceDescriptors", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// This POST operation is used to create or update a LanguageInstructionProgramServiceDescriptor resource based on the natural key values of the provided item. If the resource already exists, the resource will be considered a match if all the values in the request match the stored representation. That is to say, there is full convergence on the content including the optional elements. Otherwise an HTTP 409 (Conflict) status is returned. Where a match is found, the response will indicate the URL for the existing resource via the Location header, which may be used by the client to subsequently retrieve or update the resource representation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostLanguageInstructionProgramServiceDescriptor(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor)
        {
             // The Location header is discarded here; use the WithHttpInfo form to get it.
             PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(languageInstructionProgramServiceDescriptor);
        }

        /// <summary>
        /// This POST operation is used to create or update a LanguageInstructionProgramServiceDescriptor resource based on the natural key values of the provided item. If the resource already exists, the resource will be considered a match if all the values in the request match the stored representation. That is to say, there is full convergence on the content including the optional elements. Otherwise an HTTP 409 (Conflict) status is returned. Where a match is found, the response will indicate the URL for the existing resource via the Location header, which may be used by the client to subsequently retrieve or update the resource representation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor)
        {
            // verify the required parameter 'languageInstructionProgramServiceDescriptor' is set
            if (languageInstructionProgramServiceDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'languageInstructionProgramServiceDescriptor' when calling LanguageInstructionProgramServiceDescriptorsApi->PostLanguageInstructionProgramServiceDescriptor");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // The model is turned into the request body by ApiClient.Serialize before the call.
            // The null check above guarantees a non-null value reaches this point.
            if (languageInstructionProgramServiceDescriptor != null && languageInstructionProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(languageInstructionProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = languageInstructionProgramServiceDescriptor; // byte array
            }

            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // POST returns no body to deserialize; per the summary, the Location header in the
            // returned headers gives the resource URL.
            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostLanguageInstructionProgramServiceDescriptor", response);
            if (exception != null) throw exception;
        }
            
            // Data is always null for POST; read the Location header from Headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// This POST operation is used to create or update a LanguageInstructionProgramServiceDescriptor resource based on the natural key values of the provided item. If the resource already exists, the resource will be considered a match if all the values in the request match the stored representation. That is to say, there is full convergence on the content including the optional elements. Otherwise an HTTP 409 (Conflict) status is returned. Where a match is found, the response will indicate the URL for the existing resource via the Location header, which may be used by the client to subsequently retrieve or update the resource representation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostLanguageInstructionProgramServiceDescriptorAsync(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor)
        {
             await PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(languageInstructionProgramServiceDescriptor);

        }

        /// <summary>
        /// This POST operation is used to create or update a LanguageInstructionProgramServiceDescriptor resource based on the natural key values of the provided item. If the resource already exists, the resource will be considered a match if all the values in the request match the stored representation. That is to say, there is full convergence on the content including the optional elements. Otherwise an HTTP 409 (Conflict) status is returned. Where a match is found, the response will indicate the URL for the existing resource via the Location header, which may be used by the client to subsequently retrieve or update the resource representation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor)
        {
            // verify the required parameter 'languageInstructionProgramServiceDescriptor' is set
            if (languageInstructionProgramServiceDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'languageInstructionProgramServiceDescriptor' when calling LanguageInstructionProgramServiceDescriptorsApi->PostLanguageInstructionProgramServiceDescriptor");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            // Same serialization path as the blocking POST.
            if (languageInstructionProgramServiceDescriptor != null && languageInstructionProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(languageInstructionProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = languageInstructionProgramServiceDescriptor; // byte array
            }

            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostLanguageInstructionProgramServiceDescriptor", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// This PUT operation is used to update a LanguageInstructionProgramServiceDescriptor resource based on the resource identifier. If the resource doesn&#39;t exist, the resource will be created using that resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns></returns>
        public void PutLanguageInstructionProgramServiceDescriptor(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null)
        {
             PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(id, languageInstructionProgramServiceDescriptor, ifMatch);
        }

        /// <summary>
        /// This PUT operation is used to update a LanguageInstructionProgramServiceDescriptor resource based on the resource identifier. If the resource doesn&#39;t exist, the resource will be created using that resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->PutLanguageInstructionProgramServiceDescriptor");
            // verify the required parameter 'languageInstructionProgramServiceDescriptor' is set
            if (languageInstructionProgramServiceDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'languageInstructionProgramServiceDescriptor' when calling LanguageInstructionProgramServiceDescriptorsApi->PutLanguageInstructionProgramServiceDescriptor");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when supplied. Without it the PUT overwrites the stored
            // resource regardless of its current ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized the same way as for POST; id travels separately in the path,
            // not taken from the model.
            if (languageInstructionProgramServiceDescriptor != null && languageInstructionProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(languageInstructionProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = languageInstructionProgramServiceDescriptor; // byte array
            }

            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PutLanguageInstructionProgramServiceDescriptor", response);
            if (exception != null) throw exception;
        }
            
            // Data is always null for PUT; the status code and headers are the only result.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// This PUT operation is used to update a LanguageInstructionProgramServiceDescriptor resource based on the resource identifier. If the resource doesn&#39;t exist, the resource will be created using that resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutLanguageInstructionProgramServiceDescriptorAsync(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null)
        {
             await PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(id, languageInstructionProgramServiceDescriptor, ifMatch);

        }

        /// <summary>
        /// This PUT operation is used to update a LanguageInstructionProgramServiceDescriptor resource based on the resource identifier. If the resource doesn&#39;t exist, the resource will be created using that resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="languageInstructionProgramServiceDescriptor">The JSON representation of the \&quot;LanguageInstructionProgramServiceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LanguageInstructionProgramServiceDescriptorsApi->PutLanguageInstructionProgramServiceDescriptor");
            // verify the required parameter 'languageInstructionProgramServiceDescriptor' is set
            if (languageInstructionProgramServiceDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'languageInstructionProgramServiceDescriptor' when calling LanguageInstructionProgramServiceDescriptorsApi->PutLanguageInstructionProgramServiceDescriptor");

            var path_ = "/ralvobex/languageInstructionProgramServiceDescriptors/{id}";

            // go through the path in reverse to parse it so the order of the parameters does not matter
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpAccepts = new string[] { "application/json" };
            string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);

            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-update rule as the blocking PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (languageInstructionProgramServiceDescriptor != null && languageInstructionProgramServiceDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(languageInstructionProgramServiceDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = languageInstructionProgramServiceDescriptor; // byte array
            }

            
            
            
            // authentication (oauth_client_credentials) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

        
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PutLanguageInstructionProgramServiceDescriptor", response);
            if (exception != null) throw exception;
        }
            
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
