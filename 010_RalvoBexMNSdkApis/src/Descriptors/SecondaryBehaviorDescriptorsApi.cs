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
    public class SecondaryBehaviorDescriptorsApi : ISecondaryBehaviorDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Gets or sets the API Client. Configured after Configuration.
        /// </summary>
        /// <returns>Returns<see cref="Configuration"/>ApiClient</returns>
        public Configuration Configuration { get; set; }
        
        /// <summary>
        /// Gets or sets the instance of the ExceptionFactory.
        /// </summary>
        /// <value>
        /// Returns the instance of the <see cref="ExceptionFactory"/>.
        /// </value>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter refuses a delegate with more than one target, because only one
                // returned exception could be thrown and the others would be lost silently.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>
        /// Returns the base path of the <see cref="String"/>.
        /// </value>
        public String GetBasePath()
        {
            // Reads the address from the RestClient currently held by the configuration, so it
            // reflects any ApiClient swapped in after construction.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>
        /// Value is set to the <see cref="String"/>.
        /// </value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        
        /// <summary>
        /// Gets or sets the default header.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so later
            // AddDefaultHeader calls still show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">header field name.</param>
        /// <param name="value">header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the shared configuration, so the header is sent by every API object that
            // uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

	    /// <summary>
	    /// This default returns null for every response, so no call would throw on an error status
	    /// until a constructor replaces it.
	    /// </summary>
	    private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecondaryBehaviorDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public SecondaryBehaviorDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Swaps the no-op factory for the shared default, so error responses become exceptions
            // instead of being returned as normal results.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecondaryBehaviorDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SecondaryBehaviorDescriptorsApi(Configuration configuration = null)
        {
            // When no configuration is passed, this instance shares Client.Configuration.Default,
            // so changes to its headers, token or client affect every other API object using the
            // default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same default factory. Callers who want raw error
            // responses must assign a different factory, or null, afterwards.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource a unique resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns></returns>
        public void DeleteSecondaryBehaviorDescriptorById (string id, string ifMatch = null)
        {
             // The response is discarded, so headers and status are lost. Failures still surface
             // through the exception factory.
             DeleteSecondaryBehaviorDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource a unique resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteSecondaryBehaviorDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->DeleteSecondaryBehaviorDescriptorById");

            // The {id} placeholder is filled from pathParams under the key "id", so the two names
            // must stay identical.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the default headers, so the headers added below never leak back
            // into the configuration. Dictionary.Add throws if a default header already uses the
            // same name, for example Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

	        // to determine the Content-Type header
	        String[] httpContentTypes = new String[] {
		        "application/json"
	        };
	        // A content type is chosen even though DELETE sends no body, because CallApi always
	        // takes one.
	        String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

	        // to determine the Accept header
	        String[] httpHeaderAccepts = new String[] {
		        "application/json"
	        };
	        String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
	        // Accept is only added when the client selects a value, so a null result leaves the
	        // server's default format.
	        if (httpHeaderAccept != null)
		        headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is taken before the factory runs, so it stays available when the
	        // factory chooses not to throw.
	        int statusCode = (int) response.StatusCode;

            // With ExceptionFactory set to null, no status is checked and error responses come
            // back as ordinary ApiResponse values carrying their status code.
            if (ExceptionFactory != null)
            {
                // The operation name lets one factory tell the calls apart in its message. A null
                // result means the response is accepted.
                Exception exception = ExceptionFactory("DeleteSecondaryBehaviorDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The body is ignored for deletes, so Data is always null. ToDictionary throws if the
            // response repeats a header name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource a unique resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteSecondaryBehaviorDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the full call for its exceptions and discards the ApiResponse, just as
             // the synchronous wrapper does.
             await DeleteSecondaryBehaviorDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
             
        }

        /// <summary>
        /// Deletes an existing resource using the resource a unique resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSecondaryBehaviorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->DeleteSecondaryBehaviorDescriptorById");

            // This uses the same template and key rule as the synchronous delete. Keep the two in
            // step when the route changes.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy and the Dictionary.Add rule match the synchronous path. A default header
            // with the same name as one added here makes the call throw.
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
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSecondaryBehaviorDescriptorById", response);
                // The factory is checked after the await, so failures come out as exceptions from
                // the awaited task rather than at call time.
                if (exception != null) throw exception;
            }

            // Data is null here as well. A repeated response header name makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources, which are populated following an initial snapshot, are a diff between prior and current snapshots of the data. The API identifies the deletes between snapshots. Due to the changes in the 30-day snapshot change window, this endpoint will not return deleted resources from the snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnSecondaryBehaviorDescriptorDelete&gt;</returns>
        public List<TrackedChangesMnSecondaryBehaviorDescriptorDelete> DeletesSecondaryBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The paging and count headers stay inside the ApiResponse. Callers who need
             // X-Total-Count must use the WithHttpInfo form.
             ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>> localVarResponse = DeletesSecondaryBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources, which are populated following an initial snapshot, are a diff between prior and current snapshots of the data. The API identifies the deletes between snapshots. Due to the changes in the 30-day snapshot change window, this endpoint will not return deleted resources from the snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of List&lt;TrackedChangesMnSecondaryBehaviorDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesMnSecondaryBehaviorDescriptorDelete> > DeletesSecondaryBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This is a separate route from the item route, so "deletes" is never taken for an
            // {id} value here.
            var path = "/MN/secondaryBehaviorDescriptors/deletes";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Only null skips a parameter. A limit of 0, a minChangeVersion of 0 or a totalCount
            // of false are all sent as given, and an omitted value leaves the server default in
            // force.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent independently, and nothing here checks that the
            // minimum is not above the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is sent explicitly, which asks the server to leave out the total count. Null
            // leaves the server default.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is kept so a factory that does not throw still leaves the status
	        // visible to callers.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of delete records. When the factory does not
            // throw on an error status, the result depends on what the client's Deserialize does
            // with that body.
            return new ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
	            (List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources, which are populated following an initial snapshot, are a diff between prior and current snapshots of the data. The API identifies the deletes between snapshots. Due to the changes in the 30-day snapshot change window, this endpoint will not return deleted resources from the snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnSecondaryBehaviorDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>> DeletesSecondaryBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list, and the response headers are dropped.
             ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>> localVarResponse = await DeletesSecondaryBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources, which are populated following an initial snapshot, are a diff between prior and current snapshots of the data. The API identifies the deletes between snapshots. Due to the changes in the 30-day snapshot change window, this endpoint will not return deleted resources from the snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request Deletes without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnSecondaryBehaviorDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>>> DeletesSecondaryBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This uses the same route as the synchronous deletes call and must stay in step with
            // it.
            var path = "/MN/secondaryBehaviorDescriptors/deletes";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The null-only skip rule matches the synchronous form, so zero and false values are
            // still sent.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await and before the factory check, in the same
	        // order as the synchronous path.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same list type is used as in the synchronous form, so both return identical
            // shapes.
            return new ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnSecondaryBehaviorDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). This GET operation provides access to resources using the \&quot;natural key\&quot; of the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="secondaryBehaviorDescriptorId">A unique numeric identifier assigned to each SecondaryBehaviorDescriptor associated with a student&#39;s disciplinary actions. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>List&lt;MnSecondaryBehaviorDescriptor&gt;</returns>
        public List<MnSecondaryBehaviorDescriptor> GetSecondaryBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null)
        {
             // Drops the headers, including any total count the server returns.
             ApiResponse< List<MnSecondaryBehaviorDescriptor> > localVarResponse = GetSecondaryBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, secondaryBehaviorDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). This GET operation provides access to resources using the \&quot;natural key\&quot; of the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="secondaryBehaviorDescriptorId">A unique numeric identifier assigned to each SecondaryBehaviorDescriptor associated with a student&#39;s disciplinary actions. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of List&lt;MnSecondaryBehaviorDescriptor&gt;</returns>
        public ApiResponse< List<MnSecondaryBehaviorDescriptor> > GetSecondaryBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null)
        {
            // The collection route takes no path parameters. Filtering is done only through query
            // values.
            var path = "/MN/secondaryBehaviorDescriptors";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // As in the other list calls, only null values are left out of the query.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter matches on the numeric descriptor id, which is distinct from the string
            // resource id used by the item routes.
            if (secondaryBehaviorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "secondaryBehaviorDescriptorId", secondaryBehaviorDescriptorId)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is captured before the factory decides whether the response is an
	        // error.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // When the factory lets a response through, Data holds whatever Deserialize produces
            // from that body.
            return new ApiResponse<List<MnSecondaryBehaviorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
	            (List<MnSecondaryBehaviorDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MnSecondaryBehaviorDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). This GET operation provides access to resources using the \&quot;natural key\&quot; of the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="secondaryBehaviorDescriptorId">A unique numeric identifier assigned to each SecondaryBehaviorDescriptor associated with a student&#39;s disciplinary actions. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of List&lt;MnSecondaryBehaviorDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<MnSecondaryBehaviorDescriptor>> GetSecondaryBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns only the list from the awaited call.
             ApiResponse<List<MnSecondaryBehaviorDescriptor>> localVarResponse = await GetSecondaryBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, secondaryBehaviorDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). This GET operation provides access to resources using the \&quot;natural key\&quot; of the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="secondaryBehaviorDescriptorId">A unique numeric identifier assigned to each SecondaryBehaviorDescriptor associated with a student&#39;s disciplinary actions. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnSecondaryBehaviorDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnSecondaryBehaviorDescriptor>>> GetSecondaryBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? secondaryBehaviorDescriptorId = null, string snapshotIdentifier = null)
        {
            // The route and parameter handling mirror the synchronous list call.
            var path = "/MN/secondaryBehaviorDescriptors";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The numeric id filter is added last, and query order has no meaning to the server
            // beyond the list order.
            if (secondaryBehaviorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "secondaryBehaviorDescriptorId", secondaryBehaviorDescriptorId)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await, before the factory check.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The deserialized list type matches the synchronous form.
            return new ApiResponse<List<MnSecondaryBehaviorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<MnSecondaryBehaviorDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MnSecondaryBehaviorDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s unique resource identifier (using the \&quot;Get By Id\&quot; operation).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifNoneMatch">The ETag header value used to determine whether a resource that has previously been accessed has changed before accessing it again.  Once a resource has been accessed, the server provides an ETag (entity tag) value in a header. For successive GET calls, this value is passed in the If-None-Match header. If the resource data in the data store generate the same ETag, the server will send a 304 Not Modified response, telling the client to use the resource it has in its cache. Getting the resource again is not necessary.  (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>MnSecondaryBehaviorDescriptor</returns>
        public MnSecondaryBehaviorDescriptor GetSecondaryBehaviorDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // When the server answers 304 to an If-None-Match request and the factory does not
             // throw, Data comes from an empty body.
             ApiResponse<MnSecondaryBehaviorDescriptor> localVarResponse = GetSecondaryBehaviorDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s unique resource identifier (using the \&quot;Get By Id\&quot; operation).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifNoneMatch">The ETag header value used to determine whether a resource that has previously been accessed has changed before accessing it again.  Once a resource has been accessed, the server provides an ETag (entity tag) value in a header. For successive GET calls, this value is passed in the If-None-Match header. If the resource data in the data store generate the same ETag, the server will send a 304 Not Modified response, telling the client to use the resource it has in its cache. Getting the resource again is not necessary.  (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of MnSecondaryBehaviorDescriptor</returns>
        public ApiResponse< MnSecondaryBehaviorDescriptor > GetSecondaryBehaviorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->GetSecondaryBehaviorDescriptorsById");

            // Same item route as delete and put. The id travels in the path, never in the query.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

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
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional and snapshot headers go through Dictionary.Add, so a default header
            // with either name makes the call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // Keeping the status lets callers tell 200 from 304 when the factory does not throw.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSecondaryBehaviorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single resource is deserialized from the body, and the ETag is available among
            // the returned headers.
            return new ApiResponse<MnSecondaryBehaviorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
	            (MnSecondaryBehaviorDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MnSecondaryBehaviorDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s unique resource identifier (using the \&quot;Get By Id\&quot; operation).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifNoneMatch">The ETag header value used to determine whether a resource that has previously been accessed has changed before accessing it again.  Once a resource has been accessed, the server provides an ETag (entity tag) value in a header. For successive GET calls, this value is passed in the If-None-Match header. If the resource data in the data store generate the same ETag, the server will send a 304 Not Modified response, telling the client to use the resource it has in its cache. Getting the resource again is not necessary.  (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of MnSecondaryBehaviorDescriptor</returns>
        public async System.Threading.Tasks.Task<MnSecondaryBehaviorDescriptor> GetSecondaryBehaviorDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The ETag header is lost here. Callers needing it for a later If-Match must use the
             // WithHttpInfo form.
             ApiResponse<MnSecondaryBehaviorDescriptor> localVarResponse = await GetSecondaryBehaviorDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s unique resource identifier (using the \&quot;Get By Id\&quot; operation).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="ifNoneMatch">The ETag header value used to determine whether a resource that has previously been accessed has changed before accessing it again.  Once a resource has been accessed, the server provides an ETag (entity tag) value in a header. For successive GET calls, this value is passed in the If-None-Match header. If the resource data in the data store generate the same ETag, the server will send a 304 Not Modified response, telling the client to use the resource it has in its cache. Getting the resource again is not necessary.  (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Used in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of ApiResponse (MnSecondaryBehaviorDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MnSecondaryBehaviorDescriptor>> GetSecondaryBehaviorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->GetSecondaryBehaviorDescriptorsById");

            // This uses the same item route as the synchronous form.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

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
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header rule matches the synchronous path.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSecondaryBehaviorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // This mirrors the synchronous deserialization.
            return new ApiResponse<MnSecondaryBehaviorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (MnSecondaryBehaviorDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MnSecondaryBehaviorDescriptor)));
            
        }

        /// <summary>
        /// Retrieves change version values that identify resources that have had a change in a key value. Following an initial snapshot, resources that have a different combination of key and unique fields than the previous snapshot are identified. Due to the changes in the 30-day snapshot change window, this endpoint will not return key changes that occurred within a snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnSecondaryBehaviorDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange> KeyChangesSecondaryBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned, and the paging headers are dropped.
             ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>> localVarResponse = KeyChangesSecondaryBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version values that identify resources that have had a change in a key value. Following an initial snapshot, resources that have a different combination of key and unique fields than the previous snapshot are identified. Due to the changes in the 30-day snapshot change window, this endpoint will not return key changes that occurred within a snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of List&lt;TrackedChangesMnSecondaryBehaviorDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange> > KeyChangesSecondaryBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This is a separate route from the item route, so "keyChanges" is never taken for an
            // {id} value here.
            var path = "/MN/secondaryBehaviorDescriptors/keyChanges";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only null skips the count flag, so false is sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is captured before the factory check.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as key-change records.
            return new ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
	            (List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version values that identify resources that have had a change in a key value. Following an initial snapshot, resources that have a different combination of key and unique fields than the previous snapshot are identified. Due to the changes in the 30-day snapshot change window, this endpoint will not return key changes that occurred within a snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnSecondaryBehaviorDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>> KeyChangesSecondaryBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list.
             ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>> localVarResponse = await KeyChangesSecondaryBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version values that identify resources that have had a change in a key value. Following an initial snapshot, resources that have a different combination of key and unique fields than the previous snapshot are identified. Due to the changes in the 30-day snapshot change window, this endpoint will not return key changes that occurred within a snapshot or prior to a snapshot change.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Used in conjunction with limit to set criteria at which row a record should start in a set of rows. (optional)</param>
        /// <param name="limit">Used in conjunction with offset to set criteria at which row a record should end in a set of rows. (optional)</param>
        /// <param name="minChangeVersion">Used to specify a minimum change version value to identify potentially updated records. If provided at least one must be an integer value. (optional)</param>
        /// <param name="maxChangeVersion">Used to specify a maximum change version value to identify potentially updated records.. If provided at least one must be an integer value. (optional)</param>
        /// <param name="totalCount">Used to determine whether a total count is provided in the response (startIndex and maximumItems headers). Set this to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned.. IF true a total count will be returned. Set to false to request resources without this count which may increase response time.. If not specified by the caller the count will be returned with the headers removed (X-Total-Count, startIndex, and maximumItems).. If false a total count will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">This API header allows clients to view all API data as it existed at the specified snapshot returning only resources whose details changed following the snapshot change. Leverage the Get Snapshot Read endpoint to discover the snapshot identifier. Works in conjunction with min and max change version, you may ask for all resources within the snapshot limitation. A detailed description can be found in the &#39;Using Snapshots&#39; section above. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnSecondaryBehaviorDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>>> KeyChangesSecondaryBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This uses the same route as the synchronous key-change call.
            var path = "/MN/secondaryBehaviorDescriptors/keyChanges";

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

            // query parameters
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSecondaryBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // This mirrors the synchronous deserialization.
            return new ApiResponse<List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnSecondaryBehaviorDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation can be used to create or update resources with a client supplied identifier. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is also possible to update a resource with this operation using the \&quot;id\&quot; as a124 part of the endpoint: PUT /metadataSets/{id}       Performing PUT requests on the same URI is an idempotent action, but not a nullipotent action.   Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <returns></returns>
        public void PostSecondaryBehaviorDescriptor (MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor)
        {
             // The response, including any Location or ETag header, is discarded.
             PostSecondaryBehaviorDescriptorWithHttpInfo(secondaryBehaviorDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation can be used to create or update resources with a client supplied identifier. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is also possible to update a resource with this operation using the \&quot;id\&quot; as a124 part of the endpoint: PUT /metadataSets/{id}       Performing PUT requests on the same URI is an idempotent action, but not a nullipotent action.   Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSecondaryBehaviorDescriptorWithHttpInfo (MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor)
        {
            // verify the required parameter 'secondaryBehaviorDescriptor' is set
            if (secondaryBehaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'secondaryBehaviorDescriptor' when calling SecondaryBehaviorDescriptorsApi->PostSecondaryBehaviorDescriptor");

            // POST goes to the collection route, and the server matches existing records by
            // natural key.
            var path = "/MN/secondaryBehaviorDescriptors";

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

            // A model instance is serialized to JSON text here, and the request body carries that
            // text.
            if (secondaryBehaviorDescriptor != null && secondaryBehaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(secondaryBehaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = secondaryBehaviorDescriptor; // byte array
            }

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is captured before the factory check.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSecondaryBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a post, and only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation can be used to create or update resources with a client supplied identifier. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is also possible to update a resource with this operation using the \&quot;id\&quot; as a124 part of the endpoint: PUT /metadataSets/{id}       Performing PUT requests on the same URI is an idempotent action, but not a nullipotent action.   Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSecondaryBehaviorDescriptorAsync (MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor)
        {
             // Awaits for exceptions and discards the response.
             await PostSecondaryBehaviorDescriptorAsyncWithHttpInfo(secondaryBehaviorDescriptor);
             
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation can be used to create or update resources with a client supplied identifier. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is also possible to update a resource with this operation using the \&quot;id\&quot; as a124 part of the endpoint: PUT /metadataSets/{id}       Performing PUT requests on the same URI is an idempotent action, but not a nullipotent action.   Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSecondaryBehaviorDescriptorAsyncWithHttpInfo (MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor)
        {
            // verify the required parameter 'secondaryBehaviorDescriptor' is set
            if (secondaryBehaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'secondaryBehaviorDescriptor' when calling SecondaryBehaviorDescriptorsApi->PostSecondaryBehaviorDescriptor");

            // This uses the same collection route as the synchronous post.
            var path = "/MN/secondaryBehaviorDescriptors";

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

            // Serialization matches the synchronous post.
            if (secondaryBehaviorDescriptor != null && secondaryBehaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(secondaryBehaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = secondaryBehaviorDescriptor; // byte array
            }

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSecondaryBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, and headers and status only are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Updates the entire resource based on the resources unique identifier. Use the \&quot;Get By Id\&quot; method to GET the server controlled unique identiifer (\&quot;id\&quot;) for “existing” resources. If the resource is not yet defined in the system, clients can generate a resource identifier, which will be overwritten by the server if the resource is created, or unused if the resource is updated based on existing/natural key values.  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The PUT by resource unique identifier operation is an idempotent action, but not a nullipotent action meaning multiple calls on the same URI will not result in multiple changes on the server, but be aware that parameters for certain calls, such as a POST like an action resource, will result in multiple creations of those.  Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns></returns>
        public void PutSecondaryBehaviorDescriptor (string id, MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null)
        {
             // The response is discarded, so the new ETag is lost.
             PutSecondaryBehaviorDescriptorWithHttpInfo(id, secondaryBehaviorDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates the entire resource based on the resources unique identifier. Use the \&quot;Get By Id\&quot; method to GET the server controlled unique identiifer (\&quot;id\&quot;) for “existing” resources. If the resource is not yet defined in the system, clients can generate a resource identifier, which will be overwritten by the server if the resource is created, or unused if the resource is updated based on existing/natural key values.  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The PUT by resource unique identifier operation is an idempotent action, but not a nullipotent action meaning multiple calls on the same URI will not result in multiple changes on the server, but be aware that parameters for certain calls, such as a POST like an action resource, will result in multiple creations of those.  Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>RalvoBex.MN.Sdk.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSecondaryBehaviorDescriptorWithHttpInfo (string id, MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->PutSecondaryBehaviorDescriptor");
            // verify the required parameter 'secondaryBehaviorDescriptor' is set
            if (secondaryBehaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'secondaryBehaviorDescriptor' when calling SecondaryBehaviorDescriptorsApi->PutSecondaryBehaviorDescriptor");

            // The id goes in the path. The body is serialized separately, whatever id the model
            // holds.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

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
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Headers are complete before the body is built, and the order between the two does
            // not matter to CallApi.
            if (secondaryBehaviorDescriptor != null && secondaryBehaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(secondaryBehaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = secondaryBehaviorDescriptor; // byte array
            }

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is captured so a failed precondition remains visible when the
	        // factory does not throw.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSecondaryBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a put.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Updates the entire resource based on the resources unique identifier. Use the \&quot;Get By Id\&quot; method to GET the server controlled unique identiifer (\&quot;id\&quot;) for “existing” resources. If the resource is not yet defined in the system, clients can generate a resource identifier, which will be overwritten by the server if the resource is created, or unused if the resource is updated based on existing/natural key values.  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The PUT by resource unique identifier operation is an idempotent action, but not a nullipotent action meaning multiple calls on the same URI will not result in multiple changes on the server, but be aware that parameters for certain calls, such as a POST like an action resource, will result in multiple creations of those.  Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSecondaryBehaviorDescriptorAsync (string id, MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null)
        {
             // Awaits for exceptions and discards the response.
             await PutSecondaryBehaviorDescriptorAsyncWithHttpInfo(id, secondaryBehaviorDescriptor, ifMatch);
             
        }

        /// <summary>
        /// Updates the entire resource based on the resources unique identifier. Use the \&quot;Get By Id\&quot; method to GET the server controlled unique identiifer (\&quot;id\&quot;) for “existing” resources. If the resource is not yet defined in the system, clients can generate a resource identifier, which will be overwritten by the server if the resource is created, or unused if the resource is updated based on existing/natural key values.  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The PUT by resource unique identifier operation is an idempotent action, but not a nullipotent action meaning multiple calls on the same URI will not result in multiple changes on the server, but be aware that parameters for certain calls, such as a POST like an action resource, will result in multiple creations of those.  Resources can be marked as readable or not readable using the tags property.  For more details, refer to the API Overview document.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource. This identifier is generated by the API when a resource is created.  The value for this unique identifier may change if the resource is deleted and recreated.</param>
        /// <param name="secondaryBehaviorDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed. The GET method provides the ETag value in a header field. When performing a PUT or DELETE, this value is included in the If-Math header. When the data store does not match the provided value, the edit fails with a 412 Precondition Failed response.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSecondaryBehaviorDescriptorAsyncWithHttpInfo (string id, MnSecondaryBehaviorDescriptor secondaryBehaviorDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SecondaryBehaviorDescriptorsApi->PutSecondaryBehaviorDescriptor");
            // verify the required parameter 'secondaryBehaviorDescriptor' is set
            if (secondaryBehaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'secondaryBehaviorDescriptor' when calling SecondaryBehaviorDescriptorsApi->PutSecondaryBehaviorDescriptor");

            // This uses the same item route as the synchronous put.
            var path = "/MN/secondaryBehaviorDescriptors/{id}";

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
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialization matches the synchronous put.
            if (secondaryBehaviorDescriptor != null && secondaryBehaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(secondaryBehaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = secondaryBehaviorDescriptor; // byte array
            }

	        // read access token from the configuration (if any)
	        if (!string.IsNullOrEmpty(this.Configuration.AccessToken))
		        headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

	        // The status code is read after the await.
	        int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSecondaryBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, and headers and status only are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
