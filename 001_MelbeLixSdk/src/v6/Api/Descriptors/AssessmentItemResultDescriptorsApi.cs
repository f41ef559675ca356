using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class AssessmentItemResultDescriptorsApi : IAssessmentItemResultDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentItemResultDescriptorsApi"/> class.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public AssessmentItemResultDescriptorsApi(String basePath)
        {
            // This builds a private Configuration from the base path alone, so it does not share
            // default headers or an access token with Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Every call checks its response through this factory, so replacing it changes which
            // status codes become exceptions for all operations on this instance.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentItemResultDescriptorsApi"/> class
        /// using the given Configuration object, or the default one when none is given.
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AssessmentItemResultDescriptorsApi(Configuration configuration = null)
        {
            // A null argument shares the static Configuration.Default, so headers or tokens
            // changed through it are seen by every instance built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set after Configuration so both constructors end with the same error
            // handling, whichever configuration was chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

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
        public String GetBasePath(){
            // This reads the URL from the RestClient in use, not from a stored string, so it
            // reflects whatever ApiClient the Configuration holds now.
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
        public Client.ExceptionFactory ExceptionFactory { 
            get { 
                // The getter refuses a delegate that holds more than one target, because invoking
                // a multicast delegate returns only the last target's result and the other
                // factories' exceptions would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported."); 
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// The default factory returns null for every response, so no exception is thrown until a
        /// constructor replaces it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

    /// <summary>
    /// Gets the default header.
    /// </summary>
    /// <returns>Dictionary of HTTP header</returns>
    [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
    public IDictionary<String, String> DefaultHeader()
    {
        // The wrapper is read-only, but it is a live view of the configuration's dictionary, so
        // later AddDefaultHeader calls show through it.
        return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
    }

    /// <summary>
    /// Add default header.
    /// </summary>
    /// <param name="key">Header field name.</param>
    /// <param name="value">Header field value.</param>
    /// <returns></returns>
    [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
    public void AddDefaultHeader(string key, string value)
    {
        // This changes the shared Configuration, so the header is sent by every API object that
        // uses the same configuration.
        this.Configuration.AddDefaultHeader(key, value);
    }

    /// <summary>
    /// Deletes an existing resource using the resource identifier. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the Descriptor resource to be deleted.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns></returns>
    public void DeleteAssessmentItemResultDescriptorById (string id, string ifMatch = null)
    {
         DeleteAssessmentItemResultDescriptorByIdWithHttpInfo(id, ifMatch);
    }

    /// <summary>
    /// Deletes an existing resource using the resource identifier. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the Descriptor resource to be deleted.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->DeleteAssessmentItemResultDescriptorById");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
        var pathParams = new Dictionary<String, String>();
        var queryParams = new List<KeyValuePair<String, String>>();
        // The defaults are copied into a new dictionary so the headers added below for this
        // request never change the configuration. Dictionary.Add throws if a default header
        // already has the same name as Accept or If-Match.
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

        // Id was checked for null above, so this branch always runs and fills the {id} placeholder
        // in the path.
        if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
        // If-Match is sent only when given, so without it the server gets no ETag check against a
        // resource changed by another consumer.
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            // The indexer is used here, not Add, so a token replaces any Authorization header from
            // the defaults instead of throwing. No header is sent when the token is null or empty.
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        // The status code is read before the factory runs, so the code returned to the caller is
        // always the same one the factory saw.
        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            // The operation name passed here lets one factory tell the calls apart in its error
            // messages; it must match this method's public name.
            Exception exception = ExceptionFactory("DeleteAssessmentItemResultDescriptorById", response);
            if (exception != null) throw exception;
        }

        // A delete returns no body, so the data is null and only the status and headers are
        // useful. Header names must be unique, because ToDictionary throws on a duplicate.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
    /// <summary>
    /// Deletes an existing resource using the resource identifier. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the Descriptor resource to be deleted.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task DeleteAssessmentItemResultDescriptorByIdAsync (string id, string ifMatch = null)
    {
         // The ApiResponse is thrown away, so callers who need the status or headers must call the
         // WithHttpInfo form.
         await DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

    }

    /// <summary>
    /// Deletes an existing resource using the resource identifier. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the Descriptor resource to be deleted.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->DeleteAssessmentItemResultDescriptorById");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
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

        // This fills the {id} placeholder the same way the synchronous delete does, so both forms
        // reach the same URL.
        if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        // This is the asynchronous delete. It follows the same steps as the synchronous one, so a
        // change to either needs the same change in the other.
        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteAssessmentItemResultDescriptorById", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
    /// <summary>
    /// Retrieves deleted resources based on change version. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete&gt;</returns>
    public List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete> DeletesAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> localVarResponse = DeletesAssessmentItemResultDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
         // Only the data is returned. The Total-Count header asked for through totalCount is found
         // only on the ApiResponse from the WithHttpInfo form.
         return localVarResponse.Data;
    }

    /// <summary>
    /// Retrieves deleted resources based on change version. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete&gt;</returns>
    public ApiResponse< List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete> > DeletesAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {

        var path_ = "/ralvobex/assessmentItemResultDescriptors/deletes";

        // path (or template) parameters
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

        // Each filter is added only when it has a value, so the server applies its own defaults,
        // such as an offset of 0 and a limit of 25, to the ones left out.
        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        // Snapshot-Identifier is a header, not a query value, so paging a snapshot needs the same
        // identifier on every page.
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        // Deserialize decides how the body is read; the cast assumes it returns the requested list
        // type or null.
        return new ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>)));
    }
            
    /// <summary>
    /// Retrieves deleted resources based on change version. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> DeletesAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> localVarResponse = await DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
         // Only the data is returned, so the Total-Count header is lost; use the WithHttpInfo form
         // to read it.
         return localVarResponse.Data;

    }

    /// <summary>
    /// Retrieves deleted resources based on change version. The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {

        var path_ = "/ralvobex/assessmentItemResultDescriptors/deletes";

        // path (or template) parameters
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

        // Offset and limit page through the records. For example, offset 50 with limit 25 asks for
        // the third page of 25.
        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        // With totalCount true, the count comes back in the Total-Count header and not in the list
        // body.
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeletesAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>)));
    }
            
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach); \nExamples:\n* /students?lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith&amp;birthDate&#x3D;2001-01-01 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="assessmentItemResultDescriptorId">A unique number for each Assessment Item Result Descriptor, used in Assessment Item Results to associate a student response to a multiple-choice Assessment Item with one of the available results. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>List&lt;RalvoBexAssessmentItemResultDescriptor&gt;</returns>
    public List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> localVarResponse = GetAssessmentItemResultDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentItemResultDescriptorId, snapshotIdentifier);
         // The list may be shorter than the limit on the last page; an empty list means no more
         // records match.
         return localVarResponse.Data;
    }

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach); \nExamples:\n* /students?lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith&amp;birthDate&#x3D;2001-01-01 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="assessmentItemResultDescriptorId">A unique number for each Assessment Item Result Descriptor, used in Assessment Item Results to associate a student response to a multiple-choice Assessment Item with one of the available results. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexAssessmentItemResultDescriptor&gt;</returns>
    public ApiResponse< List<RalvoBexAssessmentItemResultDescriptor> > GetAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null)
    {

        var path_ = "/ralvobex/assessmentItemResultDescriptors";

        // path (or template) parameters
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
        // This filters by the numeric descriptor id in the query, which is a different value from
        // the string resource id used in the path of the by-id calls.
        if (assessmentItemResultDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentItemResultDescriptorId", assessmentItemResultDescriptorId)); // query parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexAssessmentItemResultDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentItemResultDescriptor>)));
    }
            
    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach); \nExamples:\n* /students?lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith&amp;birthDate&#x3D;2001-01-01 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="assessmentItemResultDescriptorId">A unique number for each Assessment Item Result Descriptor, used in Assessment Item Results to associate a student response to a multiple-choice Assessment Item with one of the available results. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of List&lt;RalvoBexAssessmentItemResultDescriptor&gt;</returns>
    public async System.Threading.Tasks.Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> localVarResponse = await GetAssessmentItemResultDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentItemResultDescriptorId, snapshotIdentifier);
         return localVarResponse.Data;

    }

    /// <summary>
    /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; approach); \nExamples:\n* /students?lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith\n* /students?firstName&#x3D;Susan&amp;lastName&#x3D;Smith&amp;birthDate&#x3D;2001-01-01 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="assessmentItemResultDescriptorId">A unique number for each Assessment Item Result Descriptor, used in Assessment Item Results to associate a student response to a multiple-choice Assessment Item with one of the available results. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentItemResultDescriptor&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null)
    {

        var path_ = "/ralvobex/assessmentItemResultDescriptors";

        // path (or template) parameters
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
        // This descriptor id filter is added only when given, the same as in the synchronous form.
        if (assessmentItemResultDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentItemResultDescriptorId", assessmentItemResultDescriptorId)); // query parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexAssessmentItemResultDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentItemResultDescriptor>)));
    }
            
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; approach). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>RalvoBexAssessmentItemResultDescriptor</returns>
    public RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
    {
         ApiResponse<RalvoBexAssessmentItemResultDescriptor> localVarResponse = GetAssessmentItemResultDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
         // The data can be null when the server returns no body, for example after an
         // If-None-Match match.
         return localVarResponse.Data;
    }

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; approach). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>ApiResponse of RalvoBexAssessmentItemResultDescriptor</returns>
    public ApiResponse< RalvoBexAssessmentItemResultDescriptor > GetAssessmentItemResultDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->GetAssessmentItemResultDescriptorsById");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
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
        // If-None-Match carries an ETag from an earlier read so the server can skip sending an
        // unchanged resource. When that happens the body may be empty and the data may come back
        // null.
        if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        // The snapshot header can be combined with If-None-Match; both are sent only when given.
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetAssessmentItemResultDescriptorsById", response);
            if (exception != null) throw exception;
        }

        // Callers that pass If-None-Match should check the status code here, since the data alone
        // does not show whether the resource was unchanged.
        return new ApiResponse<RalvoBexAssessmentItemResultDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexAssessmentItemResultDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentItemResultDescriptor)));
    }
            
    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; approach). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of RalvoBexAssessmentItemResultDescriptor</returns>
    public async System.Threading.Tasks.Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
    {
         ApiResponse<RalvoBexAssessmentItemResultDescriptor> localVarResponse = await GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
         return localVarResponse.Data;

    }

    /// <summary>
    /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; approach). 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexAssessmentItemResultDescriptor)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->GetAssessmentItemResultDescriptorsById");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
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
        // This is the same conditional read header as in the synchronous by-id call.
        if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetAssessmentItemResultDescriptorsById", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<RalvoBexAssessmentItemResultDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexAssessmentItemResultDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentItemResultDescriptor)));
    }
            
    /// <summary>
    /// Retrieves key changes based on change version. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange&gt;</returns>
    public List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange> KeyChangesAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> localVarResponse = KeyChangesAssessmentItemResultDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
         return localVarResponse.Data;
    }

    /// <summary>
    /// Retrieves key changes based on change version. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange&gt;</returns>
    public ApiResponse< List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange> > KeyChangesAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {

        // Key changes use their own path but the same paging and snapshot filters as the deletes
        // call.
        var path_ = "/ralvobex/assessmentItemResultDescriptors/keyChanges";

        // path (or template) parameters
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

        // The change version bounds limit results to a range of the change sequence; a sync job
        // can keep the highest version it has seen and pass it as the next minimum.
        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("KeyChangesAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        // The key change records are read into their own model type, which is different from the
        // delete records.
        return new ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>)));
    }
            
    /// <summary>
    /// Retrieves key changes based on change version. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange&gt;</returns>
    public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> KeyChangesAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {
         ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> localVarResponse = await KeyChangesAssessmentItemResultDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
         return localVarResponse.Data;

    }

    /// <summary>
    /// Retrieves key changes based on change version. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
    /// <param name="minChangeVersion">Used in synchronization to set sequence minimums. (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Indicates Snapshot identifier the client wants to read from (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange&gt;)</returns>
    public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>>> KeyChangesAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
    {

        var path_ = "/ralvobex/assessmentItemResultDescriptors/keyChanges";

        // path (or template) parameters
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

        // These are the same filters as in the synchronous key changes call, and they are added in
        // the same order.
        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
        if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
        if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
        if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
        if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
        if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("KeyChangesAssessmentItemResultDescriptors", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>)));
    }
            
    /// <summary>
    /// Creates a new resource item using the POST operation. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="assessmentItemResultDescriptor">A JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <returns></returns>
    public void PostAssessmentItemResultDescriptor (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor)
    {
         PostAssessmentItemResultDescriptorWithHttpInfo(assessmentItemResultDescriptor);
    }

    /// <summary>
    /// Creates a new resource item using the POST operation. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="assessmentItemResultDescriptor">A JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object> PostAssessmentItemResultDescriptorWithHttpInfo (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor)
    {
        // verify the required parameter 'assessmentItemResultDescriptor' is set
        if (assessmentItemResultDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'assessmentItemResultDescriptor' when calling AssessmentItemResultDescriptorsApi->PostAssessmentItemResultDescriptor");

        var path_ = "/ralvobex/assessmentItemResultDescriptors";

        // path (or template) parameters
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

        // The null check above means this test sees only a model object, so the body is always
        // serialized to JSON here.
        if (assessmentItemResultDescriptor != null && assessmentItemResultDescriptor.GetType() != typeof(byte[]))
        {
            // Serialization happens before the Authorization header is set, so a serialization
            // error stops the call before any request is sent.
            postBody = this.Configuration.ApiClient.Serialize(assessmentItemResultDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = assessmentItemResultDescriptor; // byte array
        }
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostAssessmentItemResultDescriptor", response);
            if (exception != null) throw exception;
        }

        // A create returns no model, so the data is null. Any location or ETag the server sends is
        // found only in the returned headers.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
    /// <summary>
    /// Creates a new resource item using the POST operation. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="assessmentItemResultDescriptor">A JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PostAssessmentItemResultDescriptorAsync (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor)
    {
         // The response is discarded, so the headers of the created resource are reachable only
         // through the WithHttpInfo form.
         await PostAssessmentItemResultDescriptorAsyncWithHttpInfo(assessmentItemResultDescriptor);

    }

    /// <summary>
    /// Creates a new resource item using the POST operation. 
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="assessmentItemResultDescriptor">A JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor)
    {
        // verify the required parameter 'assessmentItemResultDescriptor' is set
        if (assessmentItemResultDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'assessmentItemResultDescriptor' when calling AssessmentItemResultDescriptorsApi->PostAssessmentItemResultDescriptor");

        var path_ = "/ralvobex/assessmentItemResultDescriptors";

        // path (or template) parameters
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

        // This uses the same body rule as the synchronous POST.
        if (assessmentItemResultDescriptor != null && assessmentItemResultDescriptor.GetType() != typeof(byte[]))
        {
            postBody = this.Configuration.ApiClient.Serialize(assessmentItemResultDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = assessmentItemResultDescriptor; // byte array
        }
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PostAssessmentItemResultDescriptor", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="assessmentItemResultDescriptor">An updated JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns></returns>
    public void PutAssessmentItemResultDescriptor (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null)
    {
         PutAssessmentItemResultDescriptorWithHttpInfo(id, assessmentItemResultDescriptor, ifMatch);
    }

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="assessmentItemResultDescriptor">An updated JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    public ApiResponse<Object> PutAssessmentItemResultDescriptorWithHttpInfo (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->PutAssessmentItemResultDescriptor");
        // verify the required parameter 'assessmentItemResultDescriptor' is set
        if (assessmentItemResultDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'assessmentItemResultDescriptor' when calling AssessmentItemResultDescriptorsApi->PutAssessmentItemResultDescriptor");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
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
        // If-Match is sent only when given, so without it the update is not conditional on the
        // resource's current ETag.
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        // Id and body are checked before any header is built, so a missing argument throws before
        // the configuration is read for the request.
        if (assessmentItemResultDescriptor != null && assessmentItemResultDescriptor.GetType() != typeof(byte[]))
        {
            postBody = this.Configuration.ApiClient.Serialize(assessmentItemResultDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = assessmentItemResultDescriptor; // byte array
        }
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
            Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("PutAssessmentItemResultDescriptor", response);
            if (exception != null) throw exception;
        }

        // An update returns no body, so only the status and headers are returned.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="assessmentItemResultDescriptor">An updated JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of void</returns>
    public async System.Threading.Tasks.Task PutAssessmentItemResultDescriptorAsync (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null)
    {
         // The ApiResponse is discarded, so callers cannot see the status or headers from this
         // form.
         await PutAssessmentItemResultDescriptorAsyncWithHttpInfo(id, assessmentItemResultDescriptor, ifMatch);

    }

    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that indicates the AssessmentItemResultDescriptor resource to be retrieved.</param>
    /// <param name="assessmentItemResultDescriptor">An updated JSON representation of an Assessment Item Result Descriptor to be created.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null)
    {
        // verify the required parameter 'id' is set
        if (id == null)
            throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentItemResultDescriptorsApi->PutAssessmentItemResultDescriptor");
        // verify the required parameter 'assessmentItemResultDescriptor' is set
        if (assessmentItemResultDescriptor == null)
            throw new ApiException(400, "Missing required parameter 'assessmentItemResultDescriptor' when calling AssessmentItemResultDescriptorsApi->PutAssessmentItemResultDescriptor");

        var path_ = "/ralvobex/assessmentItemResultDescriptors/{id}";

        // path (or template) parameters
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
        // This is the same optional If-Match rule as in the synchronous PUT.
        if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
        if (assessmentItemResultDescriptor != null && assessmentItemResultDescriptor.GetType() != typeof(byte[]))
        {
            postBody = this.Configuration.ApiClient.Serialize(assessmentItemResultDescriptor); // http body (model) parameter
        }
        else
        {
            postBody = assessmentItemResultDescriptor; // byte array
        }
        
        
        // authentication (oauth2_client_credentials) required
        // oauth required
        if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
        {
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
        }
        

        // make the HTTP request
        IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
            Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

        int statusCode = (int) response.StatusCode;

        if (ExceptionFactory != null)
        {
            // The factory gets the same operation name as in the synchronous PUT, so one factory
            // handles both forms alike.
            Exception exception = ExceptionFactory("PutAssessmentItemResultDescriptor", response);
            if (exception != null) throw exception;
        }

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
    }
            
}
}
