using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public class ClassroomPositionDescriptorsApi : IClassroomPositionDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Until a constructor replaces it, this factory returns null for every response. That
        /// means no call ever throws from the status code alone.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public ClassroomPositionDescriptorsApi(String basePath)
        {
            // Each instance built from a path gets its own configuration. Header and token changes
            // made through it stay local to this object.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public ClassroomPositionDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument makes this instance share the process-wide default configuration.
            // Changes to its headers, token or client then reach every other API object that uses
            // the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The value comes from the REST client's base URL, not from Configuration.BasePath. If
            // the client was swapped after construction, this reflects the client actually used
            // for requests.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Kept only so the member still exists for callers. It has no effect; the base path
        /// changes only through the configuration's client.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate would run several factories, and only the last result would
                // be kept. The getter refuses that case. Every operation reads this getter after
                // its request has already been sent, so a multicast factory throws only once the
                // server has acted.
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
            // Callers get a read-only view of the shared default headers. It is a wrapper, not a
            // copy, so later calls to AddDefaultHeader show up in it.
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
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to delete.</param>
/// <param name="ifMatch"> (optional)</param>
public void DeleteClassroomPositionDescriptorById (string id, string ifMatch = null)
{
    DeleteClassroomPositionDescriptorByIdWithHttpInfo(id, ifMatch);
}

/// <summary>
/// Deletes an existing resource using the resource identifier.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to delete.</param>
/// <param name="ifMatch"> (optional)</param>
public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteClassroomPositionDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
{
    
    // verify the required parameter 'id' is set
    if (id == null)
        throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->DeleteClassroomPositionDescriptorById");
    
    var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        // The defaults are copied into a new dictionary for each request. Adding Accept, If-Match
        // or Authorization below therefore never changes the shared default headers.
        // Dictionary.Add throws ArgumentException if the defaults already hold an Accept or
        // If-Match key with the same casing. Authorization is set through the indexer, so it
        // replaces any default value.
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        // A null Accept value leaves the header out, and the server then picks the response
        // format.
        if (accept != null)
            headerParams.Add("Accept", accept);

        // The null check on id was already done above, so this branch always runs here. An empty
        // string is not rejected; it produces a path with an empty id segment.
        if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
        // If-Match is sent only when given. With it, the server can refuse the delete when the
        // stored resource no longer matches that tag.
        if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        
        // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;






        // The status code is never checked directly. Only the factory decides whether a failure
        // status becomes an exception. With a factory that returns null, a failed delete comes
        // back as an ordinary response carrying the status code.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteClassroomPositionDescriptorById", response);
            if (exception != null) throw exception;
        }
        // Header names become dictionary keys, so ToDictionary throws if the response repeats a
        // header name. Delete returns no body, so Data is always null.
        return new MelbeLix.Sdk.Client.ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        
}

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteClassroomPositionDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The per-call steps mirror the blocking version exactly. Any change to headers, path
             // or error handling must be made in both forms.
             await DeleteClassroomPositionDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to delete.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteClassroomPositionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
              // verify the required parameter 'id' is set
              if (id == null)
                  throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->DeleteClassroomPositionDescriptorById");
            
            var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            

            // This is the same rule as the blocking form. The request has already completed when
            // the factory is consulted, and a null result means the response is returned as-is.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("DeleteClassroomPositionDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

/// <summary>
/// Retrieves deleted resources based on change version. 
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset"> (optional, default to 0)</param>
/// <param name="limit"> (optional, default to 25)</param>
/// <param name="minChangeVersion"> (optional)</param>
/// <param name="maxChangeVersion"> (optional)</param>
/// <returns>List&lt;RalvoBexClassroomPositionDescriptor&gt;</returns>
public List<RalvoBexClassroomPositionDescriptor> DeletesClassroomPositionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
{
     // Only the deserialized list is returned. The status code and headers are dropped, so callers
     // who need them must use the WithHttpInfo form.
     ApiResponse<List<RalvoBexClassroomPositionDescriptor>> localVarResponse = DeletesClassroomPositionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
     return localVarResponse.Data;
}

/// <summary>
/// Retrieves deleted resources based on change version.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset"> (optional, default to 0)</param>
/// <param name="limit"> (optional, default to 25)</param>
/// <param name="minChangeVersion"> (optional)</param>
/// <param name="maxChangeVersion"> (optional)</param>
/// <returns>ApiResponse of List<RalvoBexClassroomPositionDescriptor></returns>
public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexClassroomPositionDescriptor> > DeletesClassroomPositionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
{
    
    var path_ = "/ralvobex/classroomPositionDescriptors/deletes";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        // Each query value is sent only when non-null, and a null lets the server apply its own
        // default. Zero is not treated as absent, so offset 0 or limit 0 is sent explicitly.
        // Example: offset 50 and limit 25 request the items after the first 50, up to 25 of them.
        if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        // The change-version bounds are independent. Either one can be sent alone to leave that
        // end of the range open.
        if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                                            // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;


            

        // The factory runs before deserialization. A failure status that the factory turns into an
        // exception never reaches the JSON conversion below.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesClassroomPositionDescriptors", response);
            if (exception != null) throw exception;
        }
        // The body is deserialized only after the factory lets the response through. An empty or
        // non-list body is handled by the client's Deserialize, and the result is cast to the list
        // type.
        return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexClassroomPositionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassroomPositionDescriptor>)));
        
}

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexClassroomPositionDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexClassroomPositionDescriptor>> DeletesClassroomPositionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             ApiResponse<List<RalvoBexClassroomPositionDescriptor>> localVarResponse = await DeletesClassroomPositionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexClassroomPositionDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> DeletesClassroomPositionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            
            var path_ = "/ralvobex/classroomPositionDescriptors/deletes";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            

            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("DeletesClassroomPositionDescriptors", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexClassroomPositionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassroomPositionDescriptor>)));
            
        }

/// <summary>
/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  _Note: This GET operation is provided for optional server implementation._ 
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset"> (optional, default to 0)</param>
/// <param name="limit"> (optional, default to 25)</param>
/// <param name="minChangeVersion"> (optional)</param>
/// <param name="maxChangeVersion"> (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
/// <param name="classroomPositionDescriptorId">The identifier assigned to a classroom position. (optional)</param>
/// <returns>List&lt;RalvoBexClassroomPositionDescriptor&gt;</returns>
public List<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null)
{
     // Only the list is returned. The Total-Count header requested through totalCount is visible
     // only through the WithHttpInfo form.
     ApiResponse<List<RalvoBexClassroomPositionDescriptor>> localVarResponse = GetClassroomPositionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, classroomPositionDescriptorId);
     return localVarResponse.Data;
}

/// <summary>
/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). 
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset"> (optional, default to 0)</param>
/// <param name="limit"> (optional, default to 25)</param>
/// <param name="minChangeVersion"> (optional)</param>
/// <param name="maxChangeVersion"> (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
/// <param name="classroomPositionDescriptorId">The identifier assigned to a classroom position. (optional)</param>
/// <returns>ApiResponse of List<RalvoBexClassroomPositionDescriptor></returns>
public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexClassroomPositionDescriptor> > GetClassroomPositionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null)
{
    
    var path_ = "/ralvobex/classroomPositionDescriptors";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        // totalCount is sent only when set. Leaving it null lets the server use its own default,
        // while false explicitly asks the server to omit the Total-Count header.
        if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        // This filters by the numeric descriptor id as a query value. It is separate from the
        // string id used in the by-id path.
        if (classroomPositionDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomPositionDescriptorId", classroomPositionDescriptorId)); // query parameter
        
        // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;

            
        




        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetClassroomPositionDescriptors", response);
            if (exception != null) throw exception;
        }
        // The response headers are kept here, so Total-Count can be read from them when requested.
        return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexClassroomPositionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassroomPositionDescriptor>)));
        
}

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="classroomPositionDescriptorId">The identifier assigned to a classroom position. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexClassroomPositionDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null)
        {
             ApiResponse<List<RalvoBexClassroomPositionDescriptor>> localVarResponse = await GetClassroomPositionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, classroomPositionDescriptorId);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional, default to 0)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="classroomPositionDescriptorId">The identifier assigned to a classroom position. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexClassroomPositionDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> GetClassroomPositionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null)
        {
            
            var path_ = "/ralvobex/classroomPositionDescriptors";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (classroomPositionDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomPositionDescriptorId", classroomPositionDescriptorId)); // query parameter
            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            

            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("GetClassroomPositionDescriptors", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexClassroomPositionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexClassroomPositionDescriptor>)));
            
        }

/// <summary>
/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to retrieve.</param>
/// <param name="ifNoneMatch"> (optional)</param>
/// <returns>RalvoBexClassroomPositionDescriptor</returns>
public RalvoBexClassroomPositionDescriptor GetClassroomPositionDescriptorsById (string id, string ifNoneMatch = null)
{
     ApiResponse<RalvoBexClassroomPositionDescriptor> localVarResponse = GetClassroomPositionDescriptorsByIdWithHttpInfo(id, ifNoneMatch);
     return localVarResponse.Data;
}

/// <summary>
/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to retrieve.</param>
/// <param name="ifNoneMatch"> (optional)</param>
/// <returns>ApiResponse of RalvoBexClassroomPositionDescriptor</returns>
public MelbeLix.Sdk.Client.ApiResponse< RalvoBexClassroomPositionDescriptor > GetClassroomPositionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null)
{
    
    // verify the required parameter 'id' is set
    if (id == null)
        throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->GetClassroomPositionDescriptorsById");
    
    var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
        // If-None-Match lets the server answer without a body when the stored tag is unchanged.
        // What Deserialize produces for such an empty body depends on the client.
        if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        
        // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;


            




        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetClassroomPositionDescriptorsById", response);
            if (exception != null) throw exception;
        }
        // The cast assumes Deserialize returns this model type or null for the body it was given.
        return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexClassroomPositionDescriptor>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexClassroomPositionDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassroomPositionDescriptor)));
        
}

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexClassroomPositionDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdAsync (string id, string ifNoneMatch = null)
        {
             ApiResponse<RalvoBexClassroomPositionDescriptor> localVarResponse = await GetClassroomPositionDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexClassroomPositionDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
              // verify the required parameter 'id' is set
              if (id == null)
                  throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->GetClassroomPositionDescriptorsById");
            
            var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            

            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("GetClassroomPositionDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexClassroomPositionDescriptor>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexClassroomPositionDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexClassroomPositionDescriptor)));
            
        }

/// <summary>
/// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources in a database where the resource identifier is a deterministic combination of key values.  This request is an alternative to using PUT for systems designed to perform \&quot;upserts\&quot; (into) the database rather than only performing updates.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
public void PostClassroomPositionDescriptor (RalvoBexClassroomPositionDescriptor classroomPositionDescriptor)
{
    PostClassroomPositionDescriptorWithHttpInfo(classroomPositionDescriptor);
}

/// <summary>
/// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources in a database where the resource identifier is a deterministic combination of key values.  This request is an alternative to using PUT for systems designed to perform \&quot;upserts\&quot; (into) the database rather than only performing updates.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
public MelbeLix.Sdk.Client.ApiResponse<Object> PostClassroomPositionDescriptorWithHttpInfo (RalvoBexClassroomPositionDescriptor classroomPositionDescriptor)
{
    
    // verify the required parameter 'classroomPositionDescriptor' is set
    if (classroomPositionDescriptor == null)
        throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'classroomPositionDescriptor' when calling ClassroomPositionDescriptorsApi->PostClassroomPositionDescriptor");
    
    var path_ = "/ralvobex/classroomPositionDescriptors";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

         // The null check on the model was already done above, so this branch runs for every model
         // instance and serializes it to JSON. The byte-array branch is reached only for a value
         // whose runtime type is byte[].
         if (classroomPositionDescriptor != null && classroomPositionDescriptor.GetType() != typeof(byte[]))
         {
             postBody = Configuration.ApiClient.Serialize(classroomPositionDescriptor); // http body (model) parameter
         }
         else
         {
             postBody = classroomPositionDescriptor; // byte array
         }
        
        // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;




        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostClassroomPositionDescriptor", response);
            if (exception != null) throw exception;
        }
        // No response body is read for an upsert. Only the status code and headers come back.
        return new MelbeLix.Sdk.Client.ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        
}

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources in a database where the resource identifier is a deterministic combination of key values. This request is an alternative to using PUT for systems designed to perform \&quot;upserts\&quot; (into) the database rather than only performing updates. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostClassroomPositionDescriptorAsync (RalvoBexClassroomPositionDescriptor classroomPositionDescriptor)
        {
             await PostClassroomPositionDescriptorAsyncWithHttpInfo(classroomPositionDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources in a database where the resource identifier is a deterministic combination of key values. This request is an alternative to using PUT for systems designed to perform \&quot;upserts\&quot; (into) the database rather than only performing updates. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostClassroomPositionDescriptorAsyncWithHttpInfo (RalvoBexClassroomPositionDescriptor classroomPositionDescriptor)
        {
              // verify the required parameter 'classroomPositionDescriptor' is set
              if (classroomPositionDescriptor == null)
                  throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'classroomPositionDescriptor' when calling ClassroomPositionDescriptorsApi->PostClassroomPositionDescriptor");
            
            var path_ = "/ralvobex/classroomPositionDescriptors";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

             if (classroomPositionDescriptor != null && classroomPositionDescriptor.GetType() != typeof(byte[]))
             {
                 postBody = Configuration.ApiClient.Serialize(classroomPositionDescriptor); // http body (model) parameter
             }
             else
             {
                 postBody = classroomPositionDescriptor; // byte array
             }

            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            

            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("PostClassroomPositionDescriptor", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

/// <summary>
/// Updates a resource based on the resource identifier.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to update.</param>
/// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch"> (optional)</param>
public void PutClassroomPositionDescriptor (string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null)
{
    PutClassroomPositionDescriptorWithHttpInfo(id, classroomPositionDescriptor, ifMatch);
}

/// <summary>
/// Updates a resource based on the resource identifier.
/// </summary>
/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to update.</param>
/// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch"> (optional)</param>
public MelbeLix.Sdk.Client.ApiResponse<Object> PutClassroomPositionDescriptorWithHttpInfo (string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null)
{
    
    // verify the required parameter 'id' is set
    if (id == null)
        throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->PutClassroomPositionDescriptor");
    
    // verify the required parameter 'classroomPositionDescriptor' is set
    if (classroomPositionDescriptor == null)
        throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'classroomPositionDescriptor' when calling ClassroomPositionDescriptorsApi->PutClassroomPositionDescriptor");
    
    // Both id and the body are required and are checked before any request is built. The id chosen
    // for the path is not compared with any identifier inside the body.
    var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
    
        Dictionary<String, String> pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
        var formParams = new Dictionary<String, String>();
        var fileParams = new Dictionary<String, FileParameter>();

        object postBody = null;

        // to determine the Content-Type header
        String[] contentTypes = new String[] { "application/json" };
        String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

        // to determine the Accept header
        String[] accepts = new String[] { "application/json" };
        String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
        if (accept != null)
            headerParams.Add("Accept", accept);

        if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
        // If-Match lets the server refuse the update when the stored version differs from the
        // given tag.
        if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        
        // authentication (oauth) required
        if (!String.IsNullOrEmpty(Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

         // Serialization happens after authentication is set here, unlike in POST. The order has
         // no effect on the request, because both finish before the call is made.
         if (classroomPositionDescriptor != null && classroomPositionDescriptor.GetType() != typeof(byte[]))
         {
             postBody = Configuration.ApiClient.Serialize(classroomPositionDescriptor); // http body (model) parameter
         }
         else
         {
             postBody = classroomPositionDescriptor; // byte array
         }
        
        // make the HTTP request
        IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
            Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                        pathParams, contentType);

        
        var statusCode = response.StatusCode;



            


        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PutClassroomPositionDescriptor", response);
            if (exception != null) throw exception;
        }
        // Update returns no body. Success or failure is visible only through the status code, or
        // through an exception from the factory.
        return new MelbeLix.Sdk.Client.ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        
}

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to update.</param>
        /// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutClassroomPositionDescriptorAsync (string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null)
        {
             await PutClassroomPositionDescriptorAsyncWithHttpInfo(id, classroomPositionDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The &#x60;id&#x60; (&#x60;Guid&#x60;) that uniquely identifies the resource to update.</param>
        /// <param name="classroomPositionDescriptor">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutClassroomPositionDescriptorAsyncWithHttpInfo (string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null)
        {
              // verify the required parameter 'id' is set
              if (id == null)
                  throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ClassroomPositionDescriptorsApi->PutClassroomPositionDescriptor");
              // verify the required parameter 'classroomPositionDescriptor' is set
              if (classroomPositionDescriptor == null)
                  throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'classroomPositionDescriptor' when calling ClassroomPositionDescriptorsApi->PutClassroomPositionDescriptor");
            
            var path_ = "/ralvobex/classroomPositionDescriptors/{id}";
            
            Dictionary<String, String> pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
             // This mirrors the blocking PUT. The model is serialized to JSON before the
             // asynchronous call, so changes the caller makes to the object after this point are
             // not sent.
             if (classroomPositionDescriptor != null && classroomPositionDescriptor.GetType() != typeof(byte[]))
             {
                 postBody = Configuration.ApiClient.Serialize(classroomPositionDescriptor); // http body (model) parameter
             }
             else
             {
                 postBody = classroomPositionDescriptor; // byte array
             }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            System.Net.HttpStatusCode statusCode = response.StatusCode;
            
            



            // As in the blocking form, the factory is consulted only after the update has been
            // sent. An exception here does not mean the server left the resource unchanged.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("PutClassroomPositionDescriptor", response);
                if (exception != null) throw exception;
            }
            
            return new MelbeLix.Sdk.Client.ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
