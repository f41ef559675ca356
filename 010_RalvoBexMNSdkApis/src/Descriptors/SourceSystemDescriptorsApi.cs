using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for the sourceSystemDescriptors resource. Every operation comes in four forms: sync
    /// or async, and either returning the data alone or returning the full ApiResponse with status
    /// code and headers. All four forms build the request the same way through
    /// Configuration.ApiClient.
    /// </summary>
    public class SourceSystemDescriptorsApi : ISourceSystemDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The default factory returns null for every response, so no call throws. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// This constructor gives the instance its own Configuration, so its headers and token are
        /// not shared with other instances.
        /// </summary>
        public SourceSystemDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, the instance uses the shared Configuration.Default. Headers or a token
        /// changed through it then affect every other instance that uses the default.
        /// </summary>
        public SourceSystemDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
            {
                Configuration = Configuration.Default;
            }
            else
            {
                Configuration = configuration;
            }

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The base path is read back from the RestClient, not from Configuration.BasePath, so
            // it shows the URL requests will actually go to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is accepted. Each call can throw just one
                // exception, so a combined delegate makes every call that reads this property
                // throw InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary instead of copying it, so headers added
            // later through Configuration show up in the returned view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteSourceSystemDescriptorById(string id, string ifMatch = null)
        {
             DeleteSourceSystemDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > DeleteSourceSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
        
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->DeleteSourceSystemDescriptorById");


            // The {id} token must match the key added to pathParams below, or the placeholder is
            // left unfilled.
            var path = "/ralvobex/sourceSystemDescriptors/{id}";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary for each call, so per-call headers
            // never leak into Configuration. Because Add is used for Accept, If-Match,
            // If-None-Match and Snapshot-Identifier, a default header with one of those names
            // makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // The value replaces the {id} placeholder in the path template.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When given, the server applies the delete only if the resource still has this ETag.
            // This keeps the call from removing a version the caller has not seen.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // The indexer is used instead of Add, so the bearer token replaces any default
                    // Authorization header. With a null or empty token, nothing is set and any
                    // default Authorization is sent unchanged.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // Whether a response counts as an error is decided only by the factory. If it returns
            // null, the call returns normally whatever the status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSourceSystemDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. No body
            // is read for DELETE, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteSourceSystemDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The awaited task throws the same exceptions as the synchronous form, including those
            // made by the factory.
            await DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->DeleteSourceSystemDescriptorById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";


            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            
            // Same factory rule as the synchronous call: only a non-null result throws.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSourceSystemDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version - Note that this endpoint is not supported by all RalvoBex ODS API implementations.  Please refer to the API implementation&#39;s Change Queries help page to determine if this endpoint is supported.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexSourceSystemDescriptorDelete> DeletesSourceSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so response headers such as Total-Count are dropped. Call
             // the WithHttpInfo form to read them.
             ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> localVarResponse = DeletesSourceSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version - Note that this endpoint is not supported by all RalvoBex ODS API implementations.  Please refer to the API implementation&#39;s Change Queries help page to determine if this endpoint is supported. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexSourceSystemDescriptorDelete> > DeletesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/deletes";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // Each null parameter is left out of the query entirely, so the server's own default
            // applies, not a zero or false value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change-version window. A sync loop
            // passes the last version it processed as the next minimum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query value. Reusing the same
            // value across calls keeps paging on one point-in-time view.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("DeletesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a JSON array of delete records. An empty array gives an
            // empty list.
            return new ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version - Note that this endpoint is not supported by all RalvoBex ODS API implementations.  Please refer to the API implementation&#39;s Change Queries help page to determine if this endpoint is supported.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned after awaiting. The Total-Count header is available only from
             // the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> localVarResponse = await DeletesSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version - Note that this endpoint is not supported by all RalvoBex ODS API implementations.  Please refer to the API implementation&#39;s Change Queries help page to determine if this endpoint is supported. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/deletes";

 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // Null parameters are omitted here just as in the synchronous form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is set the same way here, so sync and async pages can mix within
            // one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("DeletesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource type&#39;s property values (using the \&quot;Identity\&quot; values).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sourceSystemDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        public List<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the Total-Count header requested by totalCount is lost
             // here.
             ApiResponse<List<RalvoBexSourceSystemDescriptor>> localVarResponse = GetSourceSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sourceSystemDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource type&#39;s property values (using the \&quot;Identity\&quot; values). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sourceSystemDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexSourceSystemDescriptor> > GetSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters the list by the descriptor's numeric key, unlike the string resource id
            // used in the by-id path.
            if (sourceSystemDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptorId", sourceSystemDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                // The operation name passed to the factory lets one factory tell calls apart in
                // its messages.
                Exception exception = ExceptionFactory("GetSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexSourceSystemDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSourceSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSourceSystemDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource type&#39;s property values (using the \&quot;Identity\&quot; values).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sourceSystemDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Headers are dropped.
             ApiResponse<List<RalvoBexSourceSystemDescriptor>> localVarResponse = await GetSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sourceSystemDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource type&#39;s property values (using the \&quot;Identity\&quot; values). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sourceSystemDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSourceSystemDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors";

 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This adds the same numeric-key filter as the synchronous form.
            if (sourceSystemDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceSystemDescriptorId", sourceSystemDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("GetSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexSourceSystemDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSourceSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSourceSystemDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specified resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">When the value in the If-None-Match header matches the ETag value on the resource, a 304 Not Modified status code will be returned instead of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>RalvoBexSourceSystemDescriptor</returns>
        public RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // With ifNoneMatch set to the current ETag, the server answers 304 instead of sending
             // the resource. Only the WithHttpInfo form exposes that status.
             ApiResponse<RalvoBexSourceSystemDescriptor> localVarResponse = GetSourceSystemDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specified resource by the specified resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">When the value in the If-None-Match header matches the ETag value on the resource, a 304 Not Modified status code will be returned instead of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSourceSystemDescriptor</returns>
        public ApiResponse< RalvoBexSourceSystemDescriptor > GetSourceSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
        
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->GetSourceSystemDescriptorsById");


            var path = "/ralvobex/sourceSystemDescriptors/{id}";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server to skip the body when the ETag still matches.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("GetSourceSystemDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor.
            return new ApiResponse<RalvoBexSourceSystemDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSourceSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSourceSystemDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specified resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">When the value in the If-None-Match header matches the ETag value on the resource, a 304 Not Modified status code will be returned instead of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of RalvoBexSourceSystemDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // A 304 status for a matching If-None-Match is visible only through the WithHttpInfo
             // form.
             ApiResponse<RalvoBexSourceSystemDescriptor> localVarResponse = await GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specified resource by the specified resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">When the value in the If-None-Match header matches the ETag value on the resource, a 304 Not Modified status code will be returned instead of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSourceSystemDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->GetSourceSystemDescriptorsById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";

 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the conditional-read header, the same as in the synchronous form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("GetSourceSystemDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexSourceSystemDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSourceSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSourceSystemDescriptor)));
            
        }

        /// <summary>
        /// Retrieves resource identifiers and key values for resources that have been deleted or for which the natural key values have changed, and for which the \&quot;Synchronization\&quot; profile applies.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> KeyChangesSourceSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Key-change records report old and new natural key values, so a synchronizing client
             // can re-key its copies. Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> localVarResponse = KeyChangesSourceSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves resource identifiers and key values for resources that have been deleted or for which the natural key values have changed, and for which the \&quot;Synchronization\&quot; profile applies. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> > KeyChangesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This path shares the collection route, so the literal keyChanges segment, like
            // deletes, fixes which endpoint is hit.
            var path = "/ralvobex/sourceSystemDescriptors/keyChanges";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("KeyChangesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves resource identifiers and key values for resources that have been deleted or for which the natural key values have changed, and for which the \&quot;Synchronization\&quot; profile applies.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the key-change list is returned after awaiting.
             ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> localVarResponse = await KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resource identifiers and key values for resources that have been deleted or for which the natural key values have changed, and for which the \&quot;Synchronization\&quot; profile applies. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time of the snapshot being queried where subsequent queries with this value will return the page of data from the original snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>> KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/keyChanges";

 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header keeps paging on one point-in-time view, the same as in the
            // synchronous form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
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
                Exception exception = ExceptionFactory("KeyChangesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+POST+and+DELETE
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostSourceSystemDescriptor(RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
             // POST matches on the natural key in the body, not a resource id, so the same call
             // creates or updates.
             PostSourceSystemDescriptorWithHttpInfo(sourceSystemDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+POST+and+DELETE 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PostSourceSystemDescriptorWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
        
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PostSourceSystemDescriptor");


            var path = "/ralvobex/sourceSystemDescriptors";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // The model is serialized to JSON before the request is made. Serialization errors
            // therefore surface before any network traffic.
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for POST. Any location or ETag the server returns is
            // available only in Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+POST+and+DELETE
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSourceSystemDescriptorAsync(RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
             // The POST is awaited, and the status and headers are discarded.
             await PostSourceSystemDescriptorAsyncWithHttpInfo(sourceSystemDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+POST+and+DELETE 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSourceSystemDescriptorAsyncWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PostSourceSystemDescriptor");

            var path = "/ralvobex/sourceSystemDescriptors";


            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // Serialization happens before the awaited call, so serialization errors surface
            // without any network traffic.
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }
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
                Exception exception = ExceptionFactory("PostSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+PUT
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutSourceSystemDescriptor(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
             // PUT targets the resource by id, and the body carries the new values.
             PutSourceSystemDescriptorWithHttpInfo(id, sourceSystemDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+PUT 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PutSourceSystemDescriptorWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
        
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");

            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");


            var path = "/ralvobex/sourceSystemDescriptors/{id}";
 
            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the resource still having this ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized only after the id and If-Match are in place. The order does
            // not affect the request, since everything is sent in one call.
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            // As with POST, the result of the update is carried only by the status code and the
            // headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+PUT
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSourceSystemDescriptorAsync(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
             // The PUT is awaited, and the status and headers are discarded.
             await PutSourceSystemDescriptorAsyncWithHttpInfo(id, sourceSystemDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. For more info please refer to http://techdocs.ralvobex.org/display/ODSAPIS3V1/Updating+and+deleting+resources+with+PUT 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;sourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSourceSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";


            // path (or route) parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            string[] httpContentTypes = new string[] { "application/json" };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            string[] httpHeaderAccepts = new string[] { "application/json" };
            string httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The update is conditional on the ETag, as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept for the returned ApiResponse whether or not the factory treats it
            // as an error.
            int statusCode = (int)response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
