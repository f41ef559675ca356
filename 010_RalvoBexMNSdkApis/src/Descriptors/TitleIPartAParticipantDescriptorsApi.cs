using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class TitleIPartAParticipantDescriptorsApi : ITitleIPartAParticipantDescriptorsApi, RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The default factory returns null, which means "never raise". Both constructors replace
        /// it with Configuration.DefaultExceptionFactory, so this default only holds if a caller
        /// later sets the property back to a no-op lambda.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleIPartAParticipantDescriptorsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        /// <returns></returns>
        public TitleIPartAParticipantDescriptorsApi(String basePath)
        {
            // This creates a private Configuration holding only the base path. The access token
            // and default headers start as whatever a new Configuration gives, not the values from
            // Configuration.Default.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleIPartAParticipantDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public TitleIPartAParticipantDescriptorsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // With no configuration passed, the instance uses the shared Configuration.Default.
            // Headers, tokens or clients changed through this.Configuration then affect every
            // other instance using that same object.
            if (configuration == null)
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The URL is read from the RestClient inside ApiClient, not from
            // Configuration.BasePath. If ApiClient is replaced, the value reported here changes
            // with it.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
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
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public RalvoBex.MN.Sdk.Client.Configuration Configuration { get; set; }
   
        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler, but only the last handler's return
                // value would come back, so exceptions from earlier handlers would be lost. This
                // is checked on every read, so a multicast value can be assigned without error but
                // fails on the first API call.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null factory is allowed. Each call site tests for null and then returns the
                // response unchecked, whatever its status code.
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary></summary>
        /// <returns></returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // This wraps the live header dictionary rather than copying it. Later changes made
            // through Configuration.AddDefaultHeader show up in the returned view, but the view
            // itself rejects writes.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key"> Header field name.</param>
        /// <param name="value"> Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Headers added here are stored on the Configuration, so they reach every API object
            // that shares that Configuration, not only this one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns></returns>
        public void DeleteTitleIPartAParticipantDescriptorById (string id, string ifMatch = null)
        {
             DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->DeleteTitleIPartAParticipantDescriptorById");

            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary for each request. Per-call
            // headers such as Accept, If-Match and Authorization therefore never leak back into
            // the shared defaults.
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
            // If-Match makes the server reject the delete when the stored resource's ETag no
            // longer matches. When ifMatch is null, no header is sent and the delete is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization value taken from the default headers. A
                // null or empty token leaves any default Authorization header in place and adds
                // nothing.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs, so it is available even when the
            // factory returns null and no exception is thrown.
            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one the factory sees. Both the sync and
                // async variants pass the same name, so a custom factory cannot tell them apart by
                // name.
                Exception exception = ExceptionFactory("DeleteTitleIPartAParticipantDescriptorById", response);
                if (exception != null) throw exception;
            }
        
            // ToDictionary throws ArgumentException if the response has two headers with the same
            // name. Delete returns no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteTitleIPartAParticipantDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The awaited response is discarded. Callers who need the status code or headers must
             // call the WithHttpInfo variant.
             await DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->DeleteTitleIPartAParticipantDescriptorById");

            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                // This runs the same check as the synchronous delete. Because of the await above,
                // it may run on a different thread.
                Exception exception = ExceptionFactory("DeleteTitleIPartAParticipantDescriptorById", response);
                if (exception != null) throw exception;
            }
        
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete> DeletesTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is kept. Response headers such as Total-Count and Sync-Snapshot are lost,
             // so callers paging or synchronising should use the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> localVarResponse = DeletesTitleIPartAParticipantDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/titleIPartAParticipantDescriptors/deletes";
            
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

            // Each optional filter is added only when non-null, so omitted arguments fall back to
            // the server's defaults rather than being sent as empty values.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when explicitly set. Asking for true makes the total appear
            // in the Total-Count response header, not in the body.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter. Its value is
            // taken from the Sync-Snapshot header of an earlier response.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // As in the other methods, this overrides any Authorization entry already in the
                // default headers.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            // The body is deserialized only after the factory has accepted the response. If the
            // factory is null, an error body is also passed to Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> DeletesTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This await returns only the list. Paging headers are dropped, as in the synchronous
             // variant.
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>> localVarResponse = await DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/titleIPartAParticipantDescriptors/deletes";
            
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
            // This uses the same Snapshot-Identifier header as the synchronous deletes call, so
            // paging within one snapshot needs the identical value on every page.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            // The deserialized list is cast directly. Deserialize must return exactly this List
            // type or the cast throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="titleIPartAParticipantDescriptorId">A unique system-generated value identifying the title one part a participant descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>List&lt;RalvoBexTitleIPartAParticipantDescriptor&gt;</returns>
        public List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null)
        {
             // Passing only a titleIPartAParticipantDescriptorId narrows the list to matching
             // records. The result is still a list, possibly empty, never a single item.
             ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> localVarResponse = GetTitleIPartAParticipantDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, titleIPartAParticipantDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="titleIPartAParticipantDescriptorId">A unique system-generated value identifying the title one part a participant descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTitleIPartAParticipantDescriptor&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/titleIPartAParticipantDescriptors";
            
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
            // The descriptor id is an int query filter, unlike the string resource id used in the
            // {id} paths.
            if (titleIPartAParticipantDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptorId", titleIPartAParticipantDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            // The cast requires Deserialize to return this exact List type; an unexpected shape
            // throws InvalidCastException here.
            return new ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartAParticipantDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartAParticipantDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="titleIPartAParticipantDescriptorId">A unique system-generated value identifying the title one part a participant descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTitleIPartAParticipantDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> localVarResponse = await GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, titleIPartAParticipantDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="titleIPartAParticipantDescriptorId">A unique system-generated value identifying the title one part a participant descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTitleIPartAParticipantDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/titleIPartAParticipantDescriptors";
            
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
            // This is the same optional id filter as in the synchronous list call, and it is
            // omitted when null.
            if (titleIPartAParticipantDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptorId", titleIPartAParticipantDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            return new ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTitleIPartAParticipantDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTitleIPartAParticipantDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>RalvoBexTitleIPartAParticipantDescriptor</returns>
        public RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The result is Data only, so the ETag header needed later for If-Match on a PUT or
             // DELETE is lost. The WithHttpInfo variant keeps it in the headers.
             ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> localVarResponse = GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>ApiResponse of RalvoBexTitleIPartAParticipantDescriptor</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->GetTitleIPartAParticipantDescriptorsById");

            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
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
            // With If-None-Match, an unchanged resource may come back with an empty body. After
            // the factory accepts such a response, Data can be null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A GET by id can also be pinned to a sync snapshot through the same header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTitleIPartAParticipantDescriptorsById", response);
                if (exception != null) throw exception;
            }
        
            // When the factory is null, a failed request still reaches Deserialize, so Data may be
            // null or default while statusCode holds the error.
            return new ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartAParticipantDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartAParticipantDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of RalvoBexTitleIPartAParticipantDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The await returns the model only. Use the WithHttpInfo variant to read the ETag.
             ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> localVarResponse = await GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexTitleIPartAParticipantDescriptor)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->GetTitleIPartAParticipantDescriptorsById");

            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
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
            // The conditional GET header is identical in the synchronous variant.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTitleIPartAParticipantDescriptorsById", response);
                if (exception != null) throw exception;
            }
        
            return new ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTitleIPartAParticipantDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTitleIPartAParticipantDescriptor)));
            
        }

        /// <summary>
        /// Retrieves all alternative keys for the resources that have changed over time. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange> KeyChangesTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The result is Data only. Total-Count and Sync-Snapshot headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> localVarResponse = KeyChangesTitleIPartAParticipantDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves all alternative keys for the resources that have changed over time. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges endpoint lists old and new key values, so a sync client can follow
            // records whose natural key changed.
            var path = "/ralvobex/titleIPartAParticipantDescriptors/keyChanges";
            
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

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            // The cast must match the type requested from Deserialize, or it throws.
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves all alternative keys for the resources that have changed over time. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> KeyChangesTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This returns only the list, as in the synchronous call.
             ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>> localVarResponse = await KeyChangesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves all alternative keys for the resources that have changed over time. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many a number of items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a lower bound for the change versions on returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound for the change versions on returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the result set should conform to the snapshot that corresponds to the snapshot identifier. This value is obtained from the &#39;Sync-Snapshot&#39; header of a previous request for syncronization data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>>> KeyChangesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/titleIPartAParticipantDescriptors/keyChanges";
            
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

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTitleIPartAParticipantDescriptors", response);
                if (exception != null) throw exception;
            }
        
            return new ApiResponse<List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostTitleIPartAParticipantDescriptor (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor)
        {
             PostTitleIPartAParticipantDescriptorWithHttpInfo(titleIPartAParticipantDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostTitleIPartAParticipantDescriptorWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor)
        {
            // verify the required parameter 'titleIPartAParticipantDescriptor' is set
            if (titleIPartAParticipantDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAParticipantDescriptor' when calling TitleIPartAParticipantDescriptorsApi->PostTitleIPartAParticipantDescriptor");

            // POST goes to the collection path with no id. The server matches on natural key
            // values to decide between insert and update.
            var path = "/ralvobex/titleIPartAParticipantDescriptors";
            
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

            // The model is serialized by ApiClient.Serialize, so the JSON field names come from
            // that serializer's settings on the model type.
            if (titleIPartAParticipantDescriptor.GetType() != typeof(byte[]))
            {
                // The serialized string becomes the request body, sent with the Content-Type
                // selected above.
                postBody = this.Configuration.ApiClient.Serialize(titleIPartAParticipantDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAParticipantDescriptor; // byte array
            }

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTitleIPartAParticipantDescriptor", response);
                if (exception != null) throw exception;
            }
        
            // An upsert returns no body here, so Data is always null. Any location or ETag header
            // survives only in the header dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostTitleIPartAParticipantDescriptorAsync (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor)
        {
             // The response is discarded. Callers needing headers from the upsert must use the
             // WithHttpInfo variant.
             await PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo(titleIPartAParticipantDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor)
        {
            // verify the required parameter 'titleIPartAParticipantDescriptor' is set
            if (titleIPartAParticipantDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAParticipantDescriptor' when calling TitleIPartAParticipantDescriptorsApi->PostTitleIPartAParticipantDescriptor");

            var path = "/ralvobex/titleIPartAParticipantDescriptors";
            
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

            // Same body handling as the synchronous POST.
            if (titleIPartAParticipantDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartAParticipantDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAParticipantDescriptor; // byte array
            }

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTitleIPartAParticipantDescriptor", response);
                if (exception != null) throw exception;
            }
        
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns></returns>
        public void PutTitleIPartAParticipantDescriptor (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null)
        {
             // PUT replaces the resource identified by id. It is also the route for changing a
             // natural key, which POST cannot do.
             PutTitleIPartAParticipantDescriptorWithHttpInfo(id, titleIPartAParticipantDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutTitleIPartAParticipantDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->PutTitleIPartAParticipantDescriptor");
            
            // verify the required parameter 'titleIPartAParticipantDescriptor' is set
            if (titleIPartAParticipantDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAParticipantDescriptor' when calling TitleIPartAParticipantDescriptorsApi->PutTitleIPartAParticipantDescriptor");

            // id goes into the path template and is separate from any id inside the serialized
            // body.
            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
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
            // If-Match here guards against overwriting changes made since the ETag was read. A
            // null value makes the update unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both id and body are checked for null above, so GetType here cannot throw
            // NullReferenceException.
            if (titleIPartAParticipantDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartAParticipantDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAParticipantDescriptor; // byte array
            }

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTitleIPartAParticipantDescriptor", response);
                if (exception != null) throw exception;
            }
        
            // PUT returns no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutTitleIPartAParticipantDescriptorAsync (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null)
        {
             // The response is discarded after awaiting.
             await PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo(id, titleIPartAParticipantDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a RalvoBexTitleIPartAParticipantDescriptor based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="titleIPartAParticipantDescriptor">The JSON representation of the \&quot;titleIPartAParticipantDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TitleIPartAParticipantDescriptorsApi->PutTitleIPartAParticipantDescriptor");
            
            // verify the required parameter 'titleIPartAParticipantDescriptor' is set
            if (titleIPartAParticipantDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'titleIPartAParticipantDescriptor' when calling TitleIPartAParticipantDescriptorsApi->PutTitleIPartAParticipantDescriptor");

            var path = "/ralvobex/titleIPartAParticipantDescriptors/{id}";
            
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
            // This is the same optimistic-concurrency header as the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (titleIPartAParticipantDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(titleIPartAParticipantDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = titleIPartAParticipantDescriptor; // byte array
            }

            // authentication (oauth2Client) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTitleIPartAParticipantDescriptor", response);
                if (exception != null) throw exception;
            }
        
            // PUT returns no body, so Data is always null; only the status code and headers are
            // meaningful.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
