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
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LevelOfEducationDescriptorsApi : ILevelOfEducationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public global::RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // More than one delegate in the invocation list throws here, on every read and so
                // on every call, because only one exception can come back from the hook.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Until a constructor swaps in the configured default, this hook returns null for every
        /// response, so no response would be turned into an exception.
        /// </summary>
        private global::RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LevelOfEducationDescriptorsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        public LevelOfEducationDescriptorsApi(string basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };

            // Calls with this instance turn a response into an exception only through this hook.
            // Setting ExceptionFactory to null later stops all such checks, and every status code
            // is then handed back as a normal result.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LevelOfEducationDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public LevelOfEducationDescriptorsApi(Configuration configuration = null)
        {
            // A null argument makes this instance share the process-wide default Configuration, so
            // changing its headers or token changes every other instance that uses it.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This runs after Configuration is set, so both constructors begin with the same
            // exception hook, whichever configuration was chosen.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        public void DeleteLevelOfEducationDescriptorById(string id, string ifMatch = null)
        {
             DeleteLevelOfEducationDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteLevelOfEducationDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->DeleteLevelOfEducationDescriptorById");

            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header map is a fresh copy for each call, so headers added below never leak into
            // Configuration.DefaultHeader. Because Add is used below, a default header already
            // named Accept or If-Match makes this call throw an ArgumentException before any
            // request is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type is chosen even though a DELETE sends no body, because CallApi takes
            // it as a parameter on every request.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // A null result from SelectHeaderAccept means no Accept header is sent at all, not an
            // empty one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This key must match the {id} placeholder in path_. Renaming either one without the
            // other leaves the placeholder unfilled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller gives an eTag. Without it the delete has no
            // precondition attached to it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Any failing HTTP status, such as 404 or 412, is still a plain number at this point.
            // Whether it throws depends only on ExceptionFactory below.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given here is the one the exception factory reports. Keep it
                // the same as the async twin so errors read alike whichever path raised them.
                Exception exception = ExceptionFactory("DeleteLevelOfEducationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if the response repeats a header name, for example two
            // Set-Cookie lines, so a response like that fails here even after a successful delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteLevelOfEducationDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // The response wrapper is thrown away. Failures come only through the exception
             // factory inside the call that is awaited here.
             await DeleteLevelOfEducationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLevelOfEducationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->DeleteLevelOfEducationDescriptorById");

            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy made for each call, as in the sync path. Add throws if the default
            // headers already hold Accept or If-Match.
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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteLevelOfEducationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A repeated response header name throws at ToDictionary here, just as it does on the
            // sync path.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values will not be sequential as ralvobex exposes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> DeletesLevelOfEducationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> localVarResponse = DeletesLevelOfEducationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values will not be sequential as ralvobex exposes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> > DeletesLevelOfEducationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The literal deletes segment has no {id}, so pathParams stays empty for this request.
            var path_ = "/ralvobex/levelOfEducationDescriptors/deletes";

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

            // Each optional filter is added only when it is non-null. An absent value therefore
            // falls to the server default, which the docs give as 0 for offset and 25 for limit,
            // rather than being sent as zero. Example: offset 50 and limit 25 ask for the third
            // page of 25.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent as long values with no check that min is not
            // above max. Any range check is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is added only when it is non-null. Passing false sends totalCount=false,
            // while null sends nothing.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header, not in the query string. Add throws if the
            // default headers already carry it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("DeletesLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list comes from deserializing the body after the exception hook has passed. An
            // empty JSON array gives an empty list, not null.
            return new ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> ) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values will not be sequential as ralvobex exposes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> DeletesLevelOfEducationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> localVarResponse = await DeletesLevelOfEducationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values will not be sequential as ralvobex exposes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>>> DeletesLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/levelOfEducationDescriptors/deletes";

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

            // Null filters are left out, exactly as on the sync path, so the server defaults apply
            // to them.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("DeletesLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            // This builds the same result as the sync method, and a repeated header name throws at
            // ToDictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values. Only one descriptorId is allowed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="levelOfEducationDescriptorId">A surrogate key used to uniquely identify a descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>List&lt;RalvoBexLevelOfEducationDescriptor&gt;</returns>
        public List<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexLevelOfEducationDescriptor>> localVarResponse = GetLevelOfEducationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, levelOfEducationDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values. Only one descriptorId is allowed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="levelOfEducationDescriptorId">A surrogate key used to uniquely identify a descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLevelOfEducationDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexLevelOfEducationDescriptor> > GetLevelOfEducationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/levelOfEducationDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // levelOfEducationDescriptorId is sent as a single query value, in line with the rule
            // that only one descriptorId may be given.
            if (levelOfEducationDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "levelOfEducationDescriptorId", levelOfEducationDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only once the exception hook has let the response through.
            return new ApiResponse<List<RalvoBexLevelOfEducationDescriptor> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLevelOfEducationDescriptor> ) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLevelOfEducationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values. Only one descriptorId is allowed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="levelOfEducationDescriptorId">A surrogate key used to uniquely identify a descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLevelOfEducationDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexLevelOfEducationDescriptor>> localVarResponse = await GetLevelOfEducationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, levelOfEducationDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values. Only one descriptorId is allowed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="levelOfEducationDescriptorId">A surrogate key used to uniquely identify a descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLevelOfEducationDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLevelOfEducationDescriptor>>> GetLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/levelOfEducationDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Only one descriptor id may go in the query here, as in the sync method.
            if (levelOfEducationDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "levelOfEducationDescriptorId", levelOfEducationDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexLevelOfEducationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLevelOfEducationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLevelOfEducationDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Used to compare the eTag value to determine if the data returned is stale, and should be returned with this request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>RalvoBexLevelOfEducationDescriptor</returns>
        public RalvoBexLevelOfEducationDescriptor GetLevelOfEducationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexLevelOfEducationDescriptor> localVarResponse = GetLevelOfEducationDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Used to compare the eTag value to determine if the data returned is stale, and should be returned with this request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>ApiResponse of RalvoBexLevelOfEducationDescriptor</returns>
        public ApiResponse< RalvoBexLevelOfEducationDescriptor > GetLevelOfEducationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->GetLevelOfEducationDescriptorsById");

            // The GET by id shares this path template with PUT and DELETE, so the id key in
            // pathParams must stay named id.
            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when the caller gives an eTag. What a not-modified answer
            // does to the result depends on the exception factory and the deserializer, not on
            // this method.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetLevelOfEducationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The result is cast from Deserialize, so the deserializer has to return exactly this
            // model type for the given Type.
            return new ApiResponse<RalvoBexLevelOfEducationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLevelOfEducationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLevelOfEducationDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Used to compare the eTag value to determine if the data returned is stale, and should be returned with this request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of RalvoBexLevelOfEducationDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexLevelOfEducationDescriptor> localVarResponse = await GetLevelOfEducationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Used to compare the eTag value to determine if the data returned is stale, and should be returned with this request. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLevelOfEducationDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->GetLevelOfEducationDescriptorsById");

            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This works like the sync path, and Add throws if the default headers already hold
            // If-None-Match or Snapshot-Identifier.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetLevelOfEducationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexLevelOfEducationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLevelOfEducationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLevelOfEducationDescriptor)));
            
        }

        /// <summary>
        /// Retrieves change version key-change information for deleted, updated, and inserted resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> KeyChangesLevelOfEducationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> localVarResponse = KeyChangesLevelOfEducationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key-change information for deleted, updated, and inserted resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> > KeyChangesLevelOfEducationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // keyChanges is a literal segment, so no path parameters are filled in.
            var path_ = "/ralvobex/levelOfEducationDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("KeyChangesLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Each record is deserialized into the key-change model type, and an empty array gives
            // an empty list.
            return new ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> ) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version key-change information for deleted, updated, and inserted resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> KeyChangesLevelOfEducationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> localVarResponse = await KeyChangesLevelOfEducationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key-change information for deleted, updated, and inserted resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the range of change versions to be retrieved (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that exists within current context (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>>> KeyChangesLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/levelOfEducationDescriptors/keyChanges";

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

            // Paging and change-version filters are sent only when non-null, as on every
            // change-tracking call in this class.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("KeyChangesLevelOfEducationDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#39;id&#39; field may not be used to identify the resource, but may be updated if the resource is matched by its natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The resource contents that may be used for creating or updating a resource.</param>
        public void PostLevelOfEducationDescriptor(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor)
        {
             PostLevelOfEducationDescriptorWithHttpInfo(levelOfEducationDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#39;id&#39; field may not be used to identify the resource, but may be updated if the resource is matched by its natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The resource contents that may be used for creating or updating a resource.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostLevelOfEducationDescriptorWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor)
        {
            // verify the required parameter 'levelOfEducationDescriptor' is set
            if (levelOfEducationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'levelOfEducationDescriptor' when calling LevelOfEducationDescriptorsApi->PostLevelOfEducationDescriptor");

            // POST goes to the collection path with no id. The server matches the resource by its
            // natural key, so an id inside the body does not choose the target.
            var path_ = "/ralvobex/levelOfEducationDescriptors";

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

            // The byte-array test lets a raw payload go out as it is. A model object is serialized
            // to JSON first.
            if (levelOfEducationDescriptor != null && levelOfEducationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(levelOfEducationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = levelOfEducationDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A POST that ends with a failing status throws only if the factory returns an
                // exception. Otherwise the status goes back in the response wrapper with a null
                // body.
                Exception exception = ExceptionFactory("PostLevelOfEducationDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#39;id&#39; field may not be used to identify the resource, but may be updated if the resource is matched by its natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The resource contents that may be used for creating or updating a resource.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostLevelOfEducationDescriptorAsync(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor)
        {
             await PostLevelOfEducationDescriptorAsyncWithHttpInfo(levelOfEducationDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#39;id&#39; field may not be used to identify the resource, but may be updated if the resource is matched by its natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The resource contents that may be used for creating or updating a resource.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLevelOfEducationDescriptorAsyncWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor)
        {
            // verify the required parameter 'levelOfEducationDescriptor' is set
            if (levelOfEducationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'levelOfEducationDescriptor' when calling LevelOfEducationDescriptorsApi->PostLevelOfEducationDescriptor");

            var path_ = "/ralvobex/levelOfEducationDescriptors";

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

            // The body is chosen the same way as on the sync path: raw bytes go out as they are,
            // anything else is serialized.
            if (levelOfEducationDescriptor != null && levelOfEducationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(levelOfEducationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = levelOfEducationDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PostLevelOfEducationDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The updated resource data.</param>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        public void PutLevelOfEducationDescriptor(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null)
        {
             PutLevelOfEducationDescriptorWithHttpInfo(id, levelOfEducationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The updated resource data.</param>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutLevelOfEducationDescriptorWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->PutLevelOfEducationDescriptor");
            // verify the required parameter 'levelOfEducationDescriptor' is set
            if (levelOfEducationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'levelOfEducationDescriptor' when calling LevelOfEducationDescriptorsApi->PutLevelOfEducationDescriptor");

            // The id in the path picks the target. The body is serialized in full and replaces the
            // resource contents sent before.
            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when an eTag is given. Without it the PUT carries no
            // precondition and replaces the stored resource whatever its current state.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body null check was already made at the top of the method, so only the serialize
            // branch or the byte-array branch can be reached here.
            if (levelOfEducationDescriptor != null && levelOfEducationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(levelOfEducationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = levelOfEducationDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                // A 412 from a stale If-Match reaches the caller only through this hook.
                Exception exception = ExceptionFactory("PutLevelOfEducationDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The updated resource data.</param>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutLevelOfEducationDescriptorAsync(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null)
        {
             await PutLevelOfEducationDescriptorAsyncWithHttpInfo(id, levelOfEducationDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="levelOfEducationDescriptor">The updated resource data.</param>
        /// <param name="ifMatch">Used to compare the eTag value to ensure the resource has not changed on the server (a precondition for an update). (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLevelOfEducationDescriptorAsyncWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LevelOfEducationDescriptorsApi->PutLevelOfEducationDescriptor");
            // verify the required parameter 'levelOfEducationDescriptor' is set
            if (levelOfEducationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'levelOfEducationDescriptor' when calling LevelOfEducationDescriptorsApi->PutLevelOfEducationDescriptor");

            var path_ = "/ralvobex/levelOfEducationDescriptors/{id}";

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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This matches the sync path. An eTag is sent only when given, and Add throws if the
            // default headers already hold If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (levelOfEducationDescriptor != null && levelOfEducationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(levelOfEducationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = levelOfEducationDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PutLevelOfEducationDescriptor", response);
                if (exception != null) throw exception;
            }

            // The wrapper carries only the status code and headers. A repeated response header
            // name throws at ToDictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        
        }

    }
}
