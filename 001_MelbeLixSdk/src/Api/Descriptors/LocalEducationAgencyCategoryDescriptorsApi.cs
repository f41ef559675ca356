using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{    
    public partial class LocalEducationAgencyCategoryDescriptorsApi : ILocalEducationAgencyCategoryDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Starts as a factory that never raises. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory. A subclass or caller that skips that step gets
        /// calls that never throw on an error status.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public LocalEducationAgencyCategoryDescriptorsApi(string basePath)
        {
            // Each instance built this way gets its own Configuration, which is not shared with
            // Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public LocalEducationAgencyCategoryDescriptorsApi(Configuration configuration = null)
        {
            // Configuration.Default is shared, so every instance built without an argument sees
            // later changes to it, including AccessToken and DefaultHeader.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The value comes from the RestClient's BaseUrl rather than from
            // Configuration.BasePath, so it reflects whatever URL the ApiClient was actually built
            // with.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed, because each call can throw only one
                // exception. A factory combined with += makes this getter throw
                // InvalidOperationException on every read.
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
            // This is a read-only view over the live dictionary. Later changes to
            // Configuration.DefaultHeader show through it, but it cannot be used to change them.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        
        
        
        /// <summary>
        /// Sends DELETE for one resource by id and returns only the status code and headers. A null
        /// id throws ApiException(400) before any request is made.
        /// </summary>
        public ApiResponse<object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->DeleteLocalEducationAgencyCategoryDescriptorById");
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers, so headers added for this call never leak into
            // the shared Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sends the ETag as If-Match, so the server can refuse the delete when the resource
            // has changed since that ETag was read. When ifMatch is null, no condition is sent.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // This uses the indexer, not Add, so a bearer token replaces any Authorization entry
            // copied from DefaultHeader. A null or empty token leaves that copied entry in place.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            // Which status codes become exceptions is decided entirely by ExceptionFactory. If it
            // returns null for a failing response, this method returns normally with that status
            // code.
            int statusCode = (int) response.StatusCode;

            // The getter is read only after the HTTP request has completed. A multicast factory
            // therefore fails after the server has already processed the call, for example after a
            // delete has taken effect.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteLocalEducationAgencyCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. DELETE reads no body, so Data is always null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DELETE /localEducationAgencyCategoryDescriptors/{id}
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch">(optional, default to null)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. Callers that need the status code or headers should
             // call the WithHttpInfo variant.
             await DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DELETE /localEducationAgencyCategoryDescriptors/{id}
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to delete.</param>
        /// <param name="ifMatch">(optional, default to null)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->DeleteLocalEducationAgencyCategoryDescriptorById");
            
            // Mirrors the synchronous delete step for step. A change to one should be made to the
            // other.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteLocalEducationAgencyCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Retrieves deleted resources based on change version. The semantics of &#x27;deletes&#x27; is that when an item is no longer returned as a part of GET operation, it should appear in &#x27;deletes&#x27; api. The &#x27;id&#x27; returned in this API can then be submitted to the regular &#x27;get by id&#x27; API. If the &#x27;id&#x27; is no longer valid, that indicates that this is a deleted resource and you can remove it from your data store. DELETES /localEducationAgencyCategoryDescriptors/deletes
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the Deletes API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete> DeletesLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> localVarResponse = DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the deserialized body; the status code and response headers such as
             // Total-Count are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// <br />Retrieves deleted resources based on change version. The semantics of &#x27;deletes&#x27; is that when an item is no longer returned as a part of GET operation, it should appear in &#x27;deletes&#x27; api. The &#x27;id&#x27; returned in this API can then be submitted to the regular &#x27;get by id&#x27; API. If the &#x27;id&#x27; is no longer valid, that indicates that this is a deleted resource and you can remove it from your data store. DELETES /localEducationAgencyCategoryDescriptors/deletes
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the Deletes API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete> > DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // Returns the deleted-resource records for change-version synchronization. No
            // parameter is required, and an all-null call sends only the headers.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null arguments are left out of the query. Zero, false and other explicit values
            // are always sent, so server defaults apply only to omitted parameters.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a request header, not as a query parameter.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast throws InvalidCastException if Deserialize yields an object of another
            // type.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>)));
            
        }

        /// <summary>
        /// 
        /// <br />Retrieves deleted resources based on change version. The semantics of &#x27;deletes&#x27; is that when an item is no longer returned as a part of GET operation, it should appear in &#x27;deletes&#x27; api. The &#x27;id&#x27; returned in this API can then be submitted to the regular &#x27;get by id&#x27; API. If the &#x27;id&#x27; is no longer valid, that indicates that this is a deleted resource and you can remove it from your data store. DELETES /localEducationAgencyCategoryDescriptors/deletes
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the Deletes API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> localVarResponse = await DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// <br />Retrieves deleted resources based on change version. The semantics of &#x27;deletes&#x27; is that when an item is no longer returned as a part of GET operation, it should appear in &#x27;deletes&#x27; api. The &#x27;id&#x27; returned in this API can then be submitted to the regular &#x27;get by id&#x27; API. If the &#x27;id&#x27; is no longer valid, that indicates that this is a deleted resource and you can remove it from your data store. DELETES /localEducationAgencyCategoryDescriptors/deletes
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the Deletes API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>)));
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="pageToken">A continuation token returned in Total-Count header that allows us to use the optimized pagination mode. (optional)</param>
        /// <param name="pageSize">An suggestion of the number of results to be returned when using the optimized pagination mode. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>List&lt;RalvoBexLocalEducationAgencyCategoryDescriptor&gt;</returns>
        public List<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Total-Count and other headers are only reachable through the WithHttpInfo variant.
             ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> localVarResponse = GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// <br />Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="pageToken">A continuation token returned in Total-Count header that allows us to use the optimized pagination mode. (optional)</param>
        /// <param name="pageSize">An suggestion of the number of results to be returned when using the optimized pagination mode. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocalEducationAgencyCategoryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexLocalEducationAgencyCategoryDescriptor> > GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // Lists resources filtered by any non-null property values. With no filters, only the
            // paging and header defaults of the server apply.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are sent independently of offset and limit, and none are
            // checked against each other here. The server decides how they combine.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Date filters are turned into text by ParameterToKeyValuePairs, so their wire format
            // is set there and not here.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# argument is named _namespace because namespace is a keyword, but the query
            // key sent is "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEducationAgencyCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEducationAgencyCategoryDescriptor>)));
            
        }

        /// <summary>
        /// 
        /// <br />Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="pageToken">A continuation token returned in Total-Count header that allows us to use the optimized pagination mode. (optional)</param>
        /// <param name="pageSize">An suggestion of the number of results to be returned when using the optimized pagination mode. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of List&lt;RalvoBexLocalEducationAgencyCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> localVarResponse = await GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// <br />Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="pageToken">A continuation token returned in Total-Count header that allows us to use the optimized pagination mode. (optional)</param>
        /// <param name="pageSize">An suggestion of the number of results to be returned when using the optimized pagination mode. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocalEducationAgencyCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEducationAgencyCategoryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEducationAgencyCategoryDescriptor>)));
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">An ETag previously retrieved for a resource. If the ETag is still current then no body will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get By Id API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>RalvoBexLocalEducationAgencyCategoryDescriptor</returns>
        public RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> localVarResponse = GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Returns only Data, so a not-modified reply cannot be told apart from an empty body
             // here. Use the WithHttpInfo variant to check the status code.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// <br />Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">An ETag previously retrieved for a resource. If the ETag is still current then no body will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get By Id API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>ApiResponse of RalvoBexLocalEducationAgencyCategoryDescriptor</returns>
        public ApiResponse< RalvoBexLocalEducationAgencyCategoryDescriptor > GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->GetLocalEducationAgencyCategoryDescriptorsById");
            
            // The id goes into the path, not the query, and is required. A null id throws
            // ApiException(400) before any request is made.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sends the ETag as If-None-Match. When it is still current the server returns no
            // body, and the result then holds whatever Deserialize yields for an empty response.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEducationAgencyCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEducationAgencyCategoryDescriptor)));
            
        }

        /// <summary>
        /// 
        /// <br />Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">An ETag previously retrieved for a resource. If the ETag is still current then no body will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get By Id API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of RalvoBexLocalEducationAgencyCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> localVarResponse = await GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// <br />Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">An ETag previously retrieved for a resource. If the ETag is still current then no body will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if the Get By Id API should be run against the snapshot table created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalEducationAgencyCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->GetLocalEducationAgencyCategoryDescriptorsById");
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEducationAgencyCategoryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEducationAgencyCategoryDescriptor)));
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Retrieves the list of partition resources. LocalEducationAgencyCategoryDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The ordinal GUID, based on a GUID, in some underlying tables this is broken up into two or more ordinals to maximize partition elimination. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetLocalEducationAgencyCategoryDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetLocalEducationAgencyCategoryDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// <br />Retrieves the list of partition resources. LocalEducationAgencyCategoryDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The ordinal GUID, based on a GUID, in some underlying tables this is broken up into two or more ordinals to maximize partition elimination. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetLocalEducationAgencyCategoryDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // Returns partition information as a single InlineResponse200 object rather than a
            // list.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is sent only when non-null, alongside the same property filters as the list
            // query.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// 
        /// <br />Retrieves the list of partition resources. LocalEducationAgencyCategoryDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The ordinal GUID, based on a GUID, in some underlying tables this is broken up into two or more ordinals to maximize partition elimination. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetLocalEducationAgencyCategoryDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetLocalEducationAgencyCategoryDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// <br />Retrieves the list of partition resources. LocalEducationAgencyCategoryDescriptor
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The ordinal GUID, based on a GUID, in some underlying tables this is broken up into two or more ordinals to maximize partition elimination. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="codeValue">A shortened description for the categories applied to local education agencies (i.e. 1, 2,3). (optional)</param>
        /// <param name="description">The full description for the categories applied to local education agencies (i.e. Category 1,Category 2, Category 3). (optional)</param>
        /// <param name="effectiveBeginDate">The month, day and year on which an entity (e.g. a student) begins its association with an education organization (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which an entity&#39;s (e.g. student) association with an education organization ends. (optional)</param>
        /// <param name="id">The unique identifier of the resource. (optional)</param>
        /// <param name="_namespace">Namespace, or URI, for the descriptor. (optional)</param>
        /// <param name="shortDescription">A shortened form of the description. (optional)</param>
        /// <param name="useSnapshot"> (optional, default to false)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalEducationAgencyCategoryDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/partitions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencyCategoryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Retrieves keyChanges-synthesized resources based on change version. This API creates a &quot;virtual&quot; before-image of the resource and returns it with the last known already-changed state.  This effect is achieved by combining tracked deletes-based changes with the &quot;standard&quot; tracked changes, eliminating duplicates and overlapping changes.  &#39;keyChanges&#39; are being returned in relation to a changed key (i.e. when a key gets changed for a resource) KEYCHANGES /localEducationAgencyCategoryDescriptors/keyChanges
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the KeyChanges API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange> KeyChangesLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> localVarResponse = KeyChangesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// <br />Retrieves keyChanges-synthesized resources based on change version. This API creates a &quot;virtual&quot; before-image of the resource and returns it with the last known already-changed state.  This effect is achieved by combining tracked deletes-based changes with the &quot;standard&quot; tracked changes, eliminating duplicates and overlapping changes.  &#39;keyChanges&#39; are being returned in relation to a changed key (i.e. when a key gets changed for a resource) KEYCHANGES /localEducationAgencyCategoryDescriptors/keyChanges
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the KeyChanges API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange> > KeyChangesLocalEducationAgencyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // Returns key-change records for change-version synchronization. Paging and filtering
            // follow the same rules as the deletes query.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent as a query parameter here, unlike useSnapshot, which goes as a header below.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// 
        /// <br />Retrieves keyChanges-synthesized resources based on change version. This API creates a &quot;virtual&quot; before-image of the resource and returns it with the last known already-changed state.  This effect is achieved by combining tracked deletes-based changes with the &quot;standard&quot; tracked changes, eliminating duplicates and overlapping changes.  &#39;keyChanges&#39; are being returned in relation to a changed key (i.e. when a key gets changed for a resource) KEYCHANGES /localEducationAgencyCategoryDescriptors/keyChanges
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the KeyChanges API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// <br />Retrieves keyChanges-synthesized resources based on change version. This API creates a &quot;virtual&quot; before-image of the resource and returns it with the last known already-changed state.  This effect is achieved by combining tracked deletes-based changes with the &quot;standard&quot; tracked changes, eliminating duplicates and overlapping changes.  &#39;keyChanges&#39; are being returned in relation to a changed key (i.e. when a key gets changed for a resource) KEYCHANGES /localEducationAgencyCategoryDescriptors/keyChanges
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if the KeyChanges API should be run against the snapshot differential tables created when a snapshot is triggered. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencyCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>)));
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Creates or updates resources on the server. The POST operation is designed to create and update resources that live in a collection. In a case when a previously POSTed resource has been changed the receiving system MUST respond to a POST request containing an already POSTed natural key, as if it were a PUT request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public ApiResponse<object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo (RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor)
        {
            // verify the required parameter 'localEducationAgencyCategoryDescriptor' is set
            if (localEducationAgencyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgencyCategoryDescriptor' when calling LocalEducationAgencyCategoryDescriptorsApi->PostLocalEducationAgencyCategoryDescriptor");
            
            // POST targets the collection path with no id. The server resolves create versus
            // update from the natural key in the body.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (localEducationAgencyCategoryDescriptor != null && localEducationAgencyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient.Serialize, so its JSON shape is whatever
                // that serializer produces.
                postBody = Configuration.ApiClient.Serialize(localEducationAgencyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = localEducationAgencyCategoryDescriptor; // byte array
            }
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostLocalEducationAgencyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status code and headers are returned. Data is always null, so any location
            // or ETag of the saved resource has to be read from the headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// 
        /// <br />Creates or updates resources on the server. The POST operation is designed to create and update resources that live in a collection. In a case when a previously POSTed resource has been changed the receiving system MUST respond to a POST request containing an already POSTed natural key, as if it were a PUT request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PostLocalEducationAgencyCategoryDescriptorAsync (RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor)
        {
             // The ApiResponse is dropped, so the status code and headers of the POST are lost.
             // Use the WithHttpInfo variant when they are needed.
             await PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(localEducationAgencyCategoryDescriptor);

        }

        /// <summary>
        /// 
        /// <br />Creates or updates resources on the server. The POST operation is designed to create and update resources that live in a collection. In a case when a previously POSTed resource has been changed the receiving system MUST respond to a POST request containing an already POSTed natural key, as if it were a PUT request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo (RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor)
        {
            // verify the required parameter 'localEducationAgencyCategoryDescriptor' is set
            if (localEducationAgencyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgencyCategoryDescriptor' when calling LocalEducationAgencyCategoryDescriptorsApi->PostLocalEducationAgencyCategoryDescriptor");
            
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (localEducationAgencyCategoryDescriptor != null && localEducationAgencyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(localEducationAgencyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = localEducationAgencyCategoryDescriptor; // byte array
            }
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostLocalEducationAgencyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        
        /// <summary>
        /// 
        /// <br />Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource no longer matches.  A mismatch indicates the resource was updated by another user and the request should be retried. (optional)</param>
        /// <returns></returns>
        public ApiResponse<object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo (string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->PutLocalEducationAgencyCategoryDescriptor");
            // verify the required parameter 'localEducationAgencyCategoryDescriptor' is set
            if (localEducationAgencyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgencyCategoryDescriptor' when calling LocalEducationAgencyCategoryDescriptorsApi->PutLocalEducationAgencyCategoryDescriptor");
            
            // PUT needs both the id in the path and the body. Either being null throws
            // ApiException(400) before any request is made.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the ETag, so a stale ETag lets the server
            // reject the write instead of overwriting a newer change.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (localEducationAgencyCategoryDescriptor != null && localEducationAgencyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(localEducationAgencyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = localEducationAgencyCategoryDescriptor; // byte array
            }
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
             
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutLocalEducationAgencyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// 
        /// <br />Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource no longer matches.  A mismatch indicates the resource was updated by another user and the request should be retried. (optional)</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PutLocalEducationAgencyCategoryDescriptorAsync (string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null)
        {
             // The ApiResponse is discarded. Callers that need the new ETag or status should call
             // the WithHttpInfo variant.
             await PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(id, localEducationAgencyCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// 
        /// <br />Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The JSON representation of the &quot;localEducationAgencyCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource no longer matches.  A mismatch indicates the resource was updated by another user and the request should be retried. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgencyCategoryDescriptorsApi->PutLocalEducationAgencyCategoryDescriptor");
            // verify the required parameter 'localEducationAgencyCategoryDescriptor' is set
            if (localEducationAgencyCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgencyCategoryDescriptor' when calling LocalEducationAgencyCategoryDescriptorsApi->PutLocalEducationAgencyCategoryDescriptor");
            
            // Mirrors the synchronous PUT step for step. A change to one should be made to the
            // other.
            var path_ = "/ralvobex/localEducationAgencyCategoryDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            string[] httpContentTypes = new string[] {
                "application/json"            };
            string httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            string[] httpHeaderAccepts = new string[] {
                    "application/json"            };
            string httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (localEducationAgencyCategoryDescriptor != null && localEducationAgencyCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(localEducationAgencyCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = localEducationAgencyCategoryDescriptor; // byte array
            }
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
                
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutLocalEducationAgencyCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        

    }
}
