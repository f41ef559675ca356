using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public class PostGraduateActivityDeterminationDescriptorsApi : IPostGraduateActivityDeterminationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Until a constructor replaces it, this factory returns null for every response, so no
        /// call would ever throw because of the HTTP status. Both constructors overwrite it with
        /// the configuration's default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public PostGraduateActivityDeterminationDescriptorsApi(String basePath)
        {
            // This builds a private Configuration owned by this instance, so changing its headers
            // or token does not affect other API objects. The path constructor below shares the
            // global default instead.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// When configuration is null, the shared Configuration.Default is used. Every API object
        /// built this way then sees the same headers, token and client, and a change made through
        /// one reaches all of them.
        /// </summary>
        public PostGraduateActivityDeterminationDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        public String GetBasePath()
        {
            // This reads the base URL from the RestSharp client actually in use, not from
            // Configuration.BasePath. If ApiClient is replaced, this reflects the new client.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        /// <summary>
        /// This method has no effect. To change the target address, a new ApiClient must be
        /// assigned on Configuration.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request reads Configuration at call time, so replacing it between calls redirects
        /// later requests. A call already in progress keeps the ApiClient it fetched.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Every request method reads this property after the HTTP call has already gone
                // out. A combined (multicast) delegate therefore lets the request reach the server
                // and then throws InvalidOperationException instead of returning the result. Only
                // a single-target delegate or null may be assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // A null factory turns off the status check in every request method, and each response
            // is then returned as is. The setter accepts a multicast delegate, but the getter
            // throws on one the next time it is read.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live header dictionary rather than copying it. Callers
            // cannot modify it through this view, but later changes made through Configuration
            // show up in it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Headers added here go into the shared Configuration, so they are sent by every API
            // object that uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <summary>
        /// The synchronous wrapper discards the ApiResponse. Failures surface only as exceptions
        /// from the ExceptionFactory or from the transport.
        /// </summary>
        public void DeletePostGraduateActivityDeterminationDescriptorById (string id, string ifMatch = null)
        {
            DeletePostGraduateActivityDeterminationDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        
        /// <summary>
        /// The id check runs before any request is built, so a null id never reaches the network.
        /// It is reported as ApiException with code 400, even though the server was never
        /// contacted.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeletePostGraduateActivityDeterminationDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->DeletePostGraduateActivityDeterminationDescriptorById");
        
            // The "{id}" placeholder is filled from pathParams under the key "id". The key and the
            // placeholder must stay spelled the same, or the literal braces would be sent.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
            // Headers start as a copy of the configured defaults, so the per-call Accept, If-Match
            // and Authorization entries never leak back into Configuration.DefaultHeader. The copy
            // uses the default case-sensitive comparer, so "Accept" here and "accept" in the
            // defaults would both be sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
        
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON content type is chosen even though a DELETE carries no body. It is passed
            // on to CallApi unchanged.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
        
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException when the key already exists. A default
            // header named exactly "Accept" would therefore make this call fail before any request
            // is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            // After the guard above, id is never null here. The condition is therefore always true
            // in this method.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-Match is sent only when given. Without it, the delete is not made
                    // conditional on an ETag. As with Accept, Add throws if the defaults already
                    // hold an "If-Match" key.
                    if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // RestSharp reports 0 here when no HTTP response was received at all. The factory
            // below sees that 0 the same way it sees a real status.
            int statusCode = (int) response.StatusCode;
            
            // The factory is consulted before the result is built, so an error status raises its
            // exception and no ApiResponse is returned. A null returned from the factory means the
            // response is accepted.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletePostGraduateActivityDeterminationDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            // A delete has no response body to read, so Data is always null. Only the status and
            // headers carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// deletes Deletes an existing resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeletePostGraduateActivityDeterminationDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the full call. Exceptions from the id check, the transport or the
             // ExceptionFactory therefore surface when this task is awaited.
             await DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }
        
        /// <summary>
        /// deletes Deletes an existing resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->DeletePostGraduateActivityDeterminationDescriptorById");
        
            // This builds the same request as the blocking delete. Only the transport call
            // differs, so changes to headers or paths must be made in both versions.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
            // The per-call copy of the default headers matters even more here. Concurrent
            // asynchronous calls would otherwise add the same keys to one shared dictionary.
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
                    // An If-Match header is added only for a non-null ifMatch. An empty string is
                    // still sent, as an empty header value.
                    if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // If the awaited call yields a response with no HTTP status, this is 0. The
            // ExceptionFactory is responsible for turning that into an error.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletePostGraduateActivityDeterminationDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Identifies any Post Graduate Activity Determination Descriptor resources that have been deleted using the &#x60;Id&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;</returns>
        public List<TrackedChangesSelsaFenDeterminationDescriptorDelete> DeletesPostGraduateActivityDeterminationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is kept. The Total-Count header, which is present when
             // totalCount is true, is available only through the WithHttpInfo variant.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> localVarResponse = DeletesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Identifies any Post Graduate Activity Determination Descriptor resources that have been deleted using the &#x60;Id&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesSelsaFenDeterminationDescriptorDelete> > DeletesPostGraduateActivityDeterminationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
        
            // This endpoint lists deletions rather than current records. It uses the same query
            // parameters as the list call, minus the descriptor id filter.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/deletes";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Each filter is sent only when it has a value. Omitted change versions fall back to
            // the server's bounds, which per the parameter docs are 0 and the maximum long. For
            // example, passing only minChangeVersion = 500 asks for versions 500 up to that
            // maximum.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Offset and limit are forwarded as given, with no range check in this client.
            // Negative or oversized values are left for the server to reject.
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false totalCount is still sent as an explicit query value, because only null is
            // skipped.
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the filters above, the snapshot identifier travels as a header. Add throws if
            // the defaults already contain "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // Deserialization happens only after the factory has accepted the response. An error
            // body is therefore never cast to the result list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The cast is to the exact list type requested from Deserialize. If the body
            // deserializes to something else, the cast throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesSelsaFenDeterminationDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesSelsaFenDeterminationDescriptorDelete>)));
            
        }
        
        /// <summary>
        /// Identifies any Post Graduate Activity Determination Descriptor resources that have been deleted using the &#x60;Id&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> DeletesPostGraduateActivityDeterminationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the HttpInfo variant and returns only Data. Headers such as Total-Count
             // are dropped here.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> localVarResponse = await DeletesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Identifies any Post Graduate Activity Determination Descriptor resources that have been deleted using the &#x60;Id&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>>> DeletesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
        
            // This must stay in step with the blocking deletes call. The path, parameters and
            // header names are duplicated rather than shared.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/deletes";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Null filters are skipped exactly as in the blocking variant, so the server defaults
            // apply to any bound not given.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header here as well. A given value pins reads to that
            // snapshot only if the server honours the header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The factory check above guarantees that only accepted responses reach this
            // deserialization.
            return new ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesSelsaFenDeterminationDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesSelsaFenDeterminationDescriptorDelete>)));
            
        }

        
        /// <summary>
        /// Retrieves specific Post Graduate Activity Determination Descriptor resources based on the query parameters provided. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>List&lt;SelsaFenDeterminationDescriptor&gt;</returns>
        public List<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null)
        {
             // The list wrapper returns only the records. Paging metadata requires the
             // WithHttpInfo form.
             MelbeLix.Sdk.Client.ApiResponse<List<SelsaFenDeterminationDescriptor>> localVarResponse = GetPostGraduateActivityDeterminationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postGraduateActivityDeterminationDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific Post Graduate Activity Determination Descriptor resources based on the query parameters provided. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>ApiResponse of List&lt;SelsaFenDeterminationDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<SelsaFenDeterminationDescriptor> > GetPostGraduateActivityDeterminationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null)
        {
        
            // The collection path without "{id}" is used, so pathParams stays empty for this call.
            var path = "/ne/postGraduateActivityDeterminationDescriptors";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Offset and limit page through results. For example, offset 100 with limit 25
            // requests items 101 to 125, if the server orders results stably.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is a query parameter on the collection. It is distinct from
            // the string resource id used in the path by the single-item call.
            if (postGraduateActivityDeterminationDescriptorId != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "postGraduateActivityDeterminationDescriptorId", postGraduateActivityDeterminationDescriptorId)); // query parameter
            // The snapshot identifier is sent as a header, never in the query string. As with the
            // others, Add throws if a default header of the same name exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // An error status is turned into an exception here, before the body is parsed as a
            // list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The list is produced by the ApiClient's own deserializer for the exact generic type
            // named. The cast must match that type.
            return new ApiResponse<List<SelsaFenDeterminationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<SelsaFenDeterminationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<SelsaFenDeterminationDescriptor>)));
            
        }
        
        /// <summary>
        /// Retrieves specific Post Graduate Activity Determination Descriptor resources based on the query parameters provided. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of List&lt;SelsaFenDeterminationDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null)
        {
             // This awaits the full request and returns only the deserialized list.
             MelbeLix.Sdk.Client.ApiResponse<List<SelsaFenDeterminationDescriptor>> localVarResponse = await GetPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postGraduateActivityDeterminationDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific Post Graduate Activity Determination Descriptor resources based on the query parameters provided. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;SelsaFenDeterminationDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<SelsaFenDeterminationDescriptor>>> GetPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null)
        {
        
            // The same collection path and parameter rules as the blocking list call apply here.
            var path = "/ne/postGraduateActivityDeterminationDescriptors";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Parameters are added in a fixed order. Since each one is optional, the query string
            // contains only those that are non-null.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter, like the others, is skipped when null, so leaving it out returns
            // unfiltered results.
            if (postGraduateActivityDeterminationDescriptorId != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "postGraduateActivityDeterminationDescriptorId", postGraduateActivityDeterminationDescriptorId)); // query parameter
            // A per-call snapshot header is added only when given. It is not stored in
            // Configuration.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // A null factory skips status checking, and any body is then deserialized as is.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The deserialized list may be whatever the ApiClient yields for the body. This method
            // adds no further checks.
            return new ApiResponse<List<SelsaFenDeterminationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<SelsaFenDeterminationDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<SelsaFenDeterminationDescriptor>)));
            
        }

        
        /// <summary>
        /// Retrieves a specific Post Graduate Activity Determination Descriptor using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>SelsaFenDeterminationDescriptor</returns>
        public SelsaFenDeterminationDescriptor GetPostGraduateActivityDeterminationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The id is required and is checked in the HttpInfo variant, which this wrapper
             // delegates to.
             MelbeLix.Sdk.Client.ApiResponse<SelsaFenDeterminationDescriptor> localVarResponse = GetPostGraduateActivityDeterminationDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific Post Graduate Activity Determination Descriptor using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>ApiResponse of SelsaFenDeterminationDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse< SelsaFenDeterminationDescriptor > GetPostGraduateActivityDeterminationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->GetPostGraduateActivityDeterminationDescriptorsById");
        
            // The id is placed into the path. ParameterToString supplies the text that replaces
            // "{id}".
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
            // Accept is added before the optional headers, so a clash with a default "Accept" key
            // fails here first.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
        
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-None-Match carries a previously received ETag, letting the server skip
                    // sending an unchanged record. How a not-modified reply is treated depends on
                    // the ExceptionFactory.
                    if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                    // The snapshot identifier and If-None-Match may both be sent. Each is added
                    // only when non-null.
                    if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // The factory decides whether the status is an error before any attempt is made to
            // read the record.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostGraduateActivityDeterminationDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized into a single descriptor. A body with no content yields
            // whatever the ApiClient's deserializer returns for that case.
            return new ApiResponse<SelsaFenDeterminationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (SelsaFenDeterminationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(SelsaFenDeterminationDescriptor)));
            
        }
        
        /// <summary>
        /// Retrieves a specific Post Graduate Activity Determination Descriptor using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of SelsaFenDeterminationDescriptor</returns>
        public async System.Threading.Tasks.Task<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This awaits the single-item fetch and returns only the record.
             MelbeLix.Sdk.Client.ApiResponse<SelsaFenDeterminationDescriptor> localVarResponse = await GetPostGraduateActivityDeterminationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific Post Graduate Activity Determination Descriptor using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of ApiResponse (SelsaFenDeterminationDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->GetPostGraduateActivityDeterminationDescriptorsById");
        
            // The id is checked before this point, so pathParams always receives a value.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
                    // The conditional header is sent only when an ETag was supplied.
                    if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                    // The snapshot header is optional and independent of If-None-Match.
                    if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // As in the blocking version, status handling precedes deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostGraduateActivityDeterminationDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            // The cast matches the type passed to Deserialize and must change with it.
            return new ApiResponse<SelsaFenDeterminationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (SelsaFenDeterminationDescriptor) Configuration.ApiClient.Deserialize(response, typeof(SelsaFenDeterminationDescriptor)));
            
        }

        
        /// <summary>
        /// Identifies Post Graduate Activity Determination Descriptor resources that have been updated as a result of primary key changes using the &#x60;changeVersion&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange> KeyChangesPostGraduateActivityDeterminationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the key-change records are returned. The Total-Count header is dropped.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> localVarResponse = KeyChangesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Identifies Post Graduate Activity Determination Descriptor resources that have been updated as a result of primary key changes using the &#x60;changeVersion&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange> > KeyChangesPostGraduateActivityDeterminationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
        
            // This endpoint reports records whose keys changed. It takes the same change-version
            // window as the deletes call.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/keyChanges";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Null parameters are omitted, so the server's default window of 0 to the maximum long
            // applies when no bounds are given.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header, not a query value.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // Error statuses become exceptions before the body is read.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The body is read as a list of key-change entries of the exact type named.
            return new ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>)));
            
        }
        
        /// <summary>
        /// Identifies Post Graduate Activity Determination Descriptor resources that have been updated as a result of primary key changes using the &#x60;changeVersion&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the HttpInfo variant and returns only the list.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> localVarResponse = await KeyChangesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Identifies Post Graduate Activity Determination Descriptor resources that have been updated as a result of primary key changes using the &#x60;changeVersion&#x60; value as a point of reference. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to zero when not used. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive) when retrieving deleted or key changed items. Defaults to max long value when not used. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used in synchronization to identify data snapshots that have changed (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
        
            // This duplicates the blocking key-changes request. Both must be kept in step.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/keyChanges";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // Optional parameters are skipped when null, so an empty call requests the full
            // default window.
            if (offset != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is added with Add, so a default header with the same name
            // throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // A null factory means no status check is made.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesPostGraduateActivityDeterminationDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The cast must match the requested list type.
            return new ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>)));
            
        }

        
        /// <summary>
        /// Adds or updates a Post Graduate Activity Determination Descriptor resource based on the resource&#39;s matchable characteristics.  If a matching resource is not found, a new Post Graduate Activity Determination Descriptor resource is created.  If a matching resource is found, any future POST calls will update the resource.  The POST method shouldn&#39;t be used to update characteristics of a resource.  Instead the PUT method should be used. Upserts are useful in batch operations where fault tolerance and retry logic are required.  Consumers won&#39;t need to track which Post Graduate Activity Determination Descriptor resources they&#39;ve already created as this method can be called multiple times. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostPostGraduateActivityDeterminationDescriptor (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor)
        {
             // The upsert result is discarded, so success is signalled only by the absence of an
             // exception.
             PostPostGraduateActivityDeterminationDescriptorWithHttpInfo(postGraduateActivityDeterminationDescriptor);
        }

        /// <summary>
        /// Adds or updates a Post Graduate Activity Determination Descriptor resource based on the resource&#39;s matchable characteristics.  If a matching resource is not found, a new Post Graduate Activity Determination Descriptor resource is created.  If a matching resource is found, any future POST calls will update the resource.  The POST method shouldn&#39;t be used to update characteristics of a resource.  Instead the PUT method should be used. Upserts are useful in batch operations where fault tolerance and retry logic are required.  Consumers won&#39;t need to track which Post Graduate Activity Determination Descriptor resources they&#39;ve already created as this method can be called multiple times. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostPostGraduateActivityDeterminationDescriptorWithHttpInfo (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor)
        {
            // verify the required parameter 'postGraduateActivityDeterminationDescriptor' is set
            if (postGraduateActivityDeterminationDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'postGraduateActivityDeterminationDescriptor' when calling PostGraduateActivityDeterminationDescriptorsApi->PostPostGraduateActivityDeterminationDescriptor");
        
            // The body is required. A null descriptor is rejected before any request is built.
            var path = "/ne/postGraduateActivityDeterminationDescriptors";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
                                            // The body is serialized only after the null check.
                                            // Serialize produces the JSON text that CallApi sends
                                            // with the chosen JSON content type.
                                            postBody = Configuration.ApiClient.Serialize(postGraduateActivityDeterminationDescriptor); // http body (model) parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // The factory alone decides whether the returned status counts as an error. The upsert
            // has no other check here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostPostGraduateActivityDeterminationDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // No body is read, so Data is null. The status code tells a caller whether the call
            // succeeded.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Adds or updates a Post Graduate Activity Determination Descriptor resource based on the resource&#39;s matchable characteristics.  If a matching resource is not found, a new Post Graduate Activity Determination Descriptor resource is created.  If a matching resource is found, any future POST calls will update the resource.  The POST method shouldn&#39;t be used to update characteristics of a resource.  Instead the PUT method should be used. Upserts are useful in batch operations where fault tolerance and retry logic are required.  Consumers won&#39;t need to track which Post Graduate Activity Determination Descriptor resources they&#39;ve already created as this method can be called multiple times. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostPostGraduateActivityDeterminationDescriptorAsync (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor)
        {
             // Exceptions from validation, serialization, transport or the factory surface when
             // this task is awaited.
             await PostPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(postGraduateActivityDeterminationDescriptor);
        }
        
        /// <summary>
        /// Adds or updates a Post Graduate Activity Determination Descriptor resource based on the resource&#39;s matchable characteristics.  If a matching resource is not found, a new Post Graduate Activity Determination Descriptor resource is created.  If a matching resource is found, any future POST calls will update the resource.  The POST method shouldn&#39;t be used to update characteristics of a resource.  Instead the PUT method should be used. Upserts are useful in batch operations where fault tolerance and retry logic are required.  Consumers won&#39;t need to track which Post Graduate Activity Determination Descriptor resources they&#39;ve already created as this method can be called multiple times. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo (SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor)
        {
            // verify the required parameter 'postGraduateActivityDeterminationDescriptor' is set
            if (postGraduateActivityDeterminationDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'postGraduateActivityDeterminationDescriptor' when calling PostGraduateActivityDeterminationDescriptorsApi->PostPostGraduateActivityDeterminationDescriptor");
        
            // The collection path is used, since the record's identity comes from its body, not
            // from an id in the URL.
            var path = "/ne/postGraduateActivityDeterminationDescriptors";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
                                            // The descriptor is serialized once per call, after
                                            // the null check.
                                            postBody = Configuration.ApiClient.Serialize(postGraduateActivityDeterminationDescriptor); // http body (model) parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // The status check runs after the await, on the completed response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostPostGraduateActivityDeterminationDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null. Callers needing the outcome must read StatusCode.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Updates a Post Graduate Activity Determination Descriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns></returns>
        public void PutPostGraduateActivityDeterminationDescriptor (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null)
        {
             // Both id and the body are required. The HttpInfo variant checks them in that order.
             PutPostGraduateActivityDeterminationDescriptorWithHttpInfo(id, postGraduateActivityDeterminationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a Post Graduate Activity Determination Descriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutPostGraduateActivityDeterminationDescriptorWithHttpInfo (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->PutPostGraduateActivityDeterminationDescriptor");
            // verify the required parameter 'postGraduateActivityDeterminationDescriptor' is set
            if (postGraduateActivityDeterminationDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'postGraduateActivityDeterminationDescriptor' when calling PostGraduateActivityDeterminationDescriptorsApi->PutPostGraduateActivityDeterminationDescriptor");
        
            // Both the path id and the body are present. The id in the path selects the record to
            // replace.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // The id is never null here because of the guard above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-Match makes the replace conditional on the given ETag. Without it, the
                    // PUT is unconditional.
                    if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                                // The body is serialized after both null checks. A
                                                // null descriptor never reaches Serialize.
                                                postBody = Configuration.ApiClient.Serialize(postGraduateActivityDeterminationDescriptor); // http body (model) parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // A rejected status becomes an exception before the result is built.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutPostGraduateActivityDeterminationDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // A PUT returns no data, only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Updates a Post Graduate Activity Determination Descriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutPostGraduateActivityDeterminationDescriptorAsync (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null)
        {
             // This awaits the full update, so validation exceptions also surface through the
             // task.
             await PutPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(id, postGraduateActivityDeterminationDescriptor, ifMatch);
        }
        
        /// <summary>
        /// Updates a Post Graduate Activity Determination Descriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the \&quot;SelsaFenDeterminationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that does not have the specified ETag value. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo (string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling PostGraduateActivityDeterminationDescriptorsApi->PutPostGraduateActivityDeterminationDescriptor");
            // verify the required parameter 'postGraduateActivityDeterminationDescriptor' is set
            if (postGraduateActivityDeterminationDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'postGraduateActivityDeterminationDescriptor' when calling PostGraduateActivityDeterminationDescriptorsApi->PutPostGraduateActivityDeterminationDescriptor");
        
            // This mirrors the blocking PUT, so path and header changes must be made in both.
            var path = "/ne/postGraduateActivityDeterminationDescriptors/{id}";
        
            var pathParams = new Dictionary<String, String>();
            var queryParamCollection = new List<KeyValuePair<String, String>>();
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
        
            // The id fills "{id}" in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // The conditional header is sent only when ifMatch is non-null.
                    if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                                // The body is serialized after both
                                                // required-parameter checks have passed.
                                                postBody = Configuration.ApiClient.Serialize(postGraduateActivityDeterminationDescriptor); // http body (model) parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParamCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // Status handling happens after the awaited call completes.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutPostGraduateActivityDeterminationDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null for this call.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
