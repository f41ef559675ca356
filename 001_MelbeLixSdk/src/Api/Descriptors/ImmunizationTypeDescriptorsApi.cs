using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class ImmunizationTypeDescriptorsApi : IImmunizationTypeDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ImmunizationTypeDescriptorsApi"/> class
        /// using the given base path.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public ImmunizationTypeDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so header and token
            // changes here do not reach other instances.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // This replaces the field initializer, a factory that always returns null, with the
            // shared default factory, so failed responses are turned into exceptions unless a
            // caller assigns another factory.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ImmunizationTypeDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public ImmunizationTypeDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default, so every instance
            // built this way sees the same headers, token and client. A change made through one
            // instance shows in all of them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set the same way as the base-path constructor, so both construction paths
            // raise errors alike.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The path is read back from the RestClient's BaseUrl rather than the BasePath string,
            // so it reflects how the client parsed the base path.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the exception factory.
        /// <returns>ExceptionFactory</returns>
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Reading this property throws InvalidOperationException when the delegate has
                // more than one target, so every request method fails at its error check once a
                // multicast factory is assigned. Each method reads the property twice, once for
                // the null test and once to invoke it, so the check runs on both reads.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// <returns>Dictionary of HTTP header</returns>
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a read-only view over the live configuration dictionary, not a
            // snapshot. Later changes to Configuration.DefaultHeader show through it, but callers
            // cannot add entries through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Deletes a immunizationTypeDescriptor using the natural business key Note: Although resources may make available delete operations using a unique identifier, it is expected that deleted resources will result in the reporting of the resource being in a deleted state.  This enables, for example, the &#x60;availableChangeVersion&#x60; collections to be able to return a unique list of resources that have been added, changed or deleted.  Remember, the most recent version of a resource is the only one present.  If you were to record the sequence of &#x60;availableChangeVersion&#x60; values over time and do an outer join, you would not find duplicate resources represented because there is only one change version per resource.  It is still quite possible that intermediary state transitions are lost due to the aggregation interval, so care must be taken to understand implementation semantics.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void DeleteImmunizationTypeDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is dropped, so callers of this overload learn of failure only
            // through the exception factory.
            DeleteImmunizationTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a immunizationTypeDescriptor using the natural business key Note: Although resources may make available delete operations using a unique identifier, it is expected that deleted resources will result in the reporting of the resource being in a deleted state.  This enables, for example, the &#x60;availableChangeVersion&#x60; collections to be able to return a unique list of resources that have been added, changed or deleted.  Remember, the most recent version of a resource is the only one present.  If you were to record the sequence of &#x60;availableChangeVersion&#x60; values over time and do an outer join, you would not find duplicate resources represented because there is only one change version per resource.  It is still quite possible that intermediary state transitions are lost due to the aggregation interval, so care must be taken to understand implementation semantics.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteImmunizationTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->DeleteImmunizationTypeDescriptorById");

            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers gives each request its own dictionary, so the Accept,
            // If-Match and Authorization entries added below never change the shared
            // configuration. The copy uses the default case-sensitive comparer. If the defaults
            // already hold an "Accept" or "If-Match" key spelled the same way, the Add calls below
            // throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is chosen even though DELETE sends no body here, because CallApi
            // takes it for every request.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // A null result means no Accept header is added, and any Accept already in the
            // defaults is left as it is.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path values go through ParameterToString and fill the {id} placeholder in path_. The
            // id is the resource identifier sent in the URL, and null was already rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. The server can then refuse the delete if the
            // resource's ETag has changed since the caller read it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, not Add, is used, so a token replaces any Authorization header from
                // the defaults instead of throwing. With a null or empty token no bearer header is
                // set, and any default Authorization is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is taken before the factory check, so it is available for the result
            // even when the factory decides the response is not an error.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same for the sync and async variants, so a
                // factory cannot tell them apart by name.
                Exception exception = ExceptionFactory("DeleteImmunizationTypeDescriptorById", response);
                // A null result from the factory means the response is accepted. Only a non-null
                // exception stops the call.
                if (exception != null) throw exception;
            }

            // The headers become a dictionary keyed by name. ToDictionary throws ArgumentException
            // if the response carries two headers with the same name. The body is null because
            // delete returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes a immunizationTypeDescriptor using the natural business key Note: Although resources may make available delete operations using a unique identifier, it is expected that deleted resources will result in the reporting of the resource being in a deleted state.  This enables, for example, the &#x60;availableChangeVersion&#x60; collections to be able to return a unique list of resources that have been added, changed or deleted.  Remember, the most recent version of a resource is the only one present.  If you were to record the sequence of &#x60;availableChangeVersion&#x60; values over time and do an outer join, you would not find duplicate resources represented because there is only one change version per resource.  It is still quite possible that intermediary state transitions are lost due to the aggregation interval, so care must be taken to understand implementation semantics.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteImmunizationTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The ApiResponse is awaited and then discarded, so errors surface only as exceptions
            // from the factory.
            await DeleteImmunizationTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a immunizationTypeDescriptor using the natural business key Note: Although resources may make available delete operations using a unique identifier, it is expected that deleted resources will result in the reporting of the resource being in a deleted state.  This enables, for example, the &#x60;availableChangeVersion&#x60; collections to be able to return a unique list of resources that have been added, changed or deleted.  Remember, the most recent version of a resource is the only one present.  If you were to record the sequence of &#x60;availableChangeVersion&#x60; values over time and do an outer join, you would not find duplicate resources represented because there is only one change version per resource.  It is still quite possible that intermediary state transitions are lost due to the aggregation interval, so care must be taken to understand implementation semantics.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteImmunizationTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->DeleteImmunizationTypeDescriptorById");

            // This is the same request as the synchronous delete. Only the transport call is
            // awaited, so the two must be kept in step when either changes.
            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request copy of the default headers, with the same duplicate-key rule
            // as the synchronous path.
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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overrides any default Authorization only when a token is present, as in the
                // synchronous path.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is captured before error handling so it can be returned on success.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name is used as the synchronous delete.
                Exception exception = ExceptionFactory("DeleteImmunizationTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw here as well.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// This GET operation retrieves resources deleted since the last call to the deletes resource.  This endpoint is for the &#x60;immunizationTypeDescriptors&#x60; resource.   This endpoint is used to determine which resources have been deleted since the last call and uses a tokening strategy to implement optimistic concurrency for concurrent requests for change data.  The results should be removed from the local data store by the client prior to processing results from the non-deletes resources endpoint.  Subsequent calls always return all deletions  from the last set of changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete> DeletesImmunizationTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Only the deserialized list is returned. Headers such as Total-Count are lost, so
            // callers needing them must use the WithHttpInfo variant.
            return DeletesImmunizationTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot).Data;
        }

        /// <summary>
        /// This GET operation retrieves resources deleted since the last call to the deletes resource.  This endpoint is for the &#x60;immunizationTypeDescriptors&#x60; resource.   This endpoint is used to determine which resources have been deleted since the last call and uses a tokening strategy to implement optimistic concurrency for concurrent requests for change data.  The results should be removed from the local data store by the client prior to processing results from the non-deletes resources endpoint.  Subsequent calls always return all deletions  from the last set of changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>> DeletesImmunizationTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {

            // This endpoint takes no required parameters, so there is no null check before
            // building the request.
            var path_ = "/ralvobex/immunizationTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy, so a Use-Snapshot added below does not persist
            // into later calls.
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

            // An empty collection format is passed, so each value becomes a single key/value pair.
            // Offset and limit are sent only when non-null, leaving paging defaults to the server.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent. Either may be sent alone, and the server
            // applies whichever are present.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when non-null. Passing false sends totalCount=false
            // explicitly, while null leaves the parameter off.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not a query parameter. Add throws if the default
            // headers already hold a "Use-Snapshot" key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is applied after all other headers and overwrites any default
                // Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name identifies this call to the exception factory and is shared
                // with the async variant.
                Exception exception = ExceptionFactory("DeletesImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of delete records after the factory has accepted
            // the response. An error body that the factory lets through is still handed to
            // Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>)));
        }

        /// <summary>
        /// This GET operation retrieves resources deleted since the last call to the deletes resource.  This endpoint is for the &#x60;immunizationTypeDescriptors&#x60; resource.   This endpoint is used to determine which resources have been deleted since the last call and uses a tokening strategy to implement optimistic concurrency for concurrent requests for change data.  The results should be removed from the local data store by the client prior to processing results from the non-deletes resources endpoint.  Subsequent calls always return all deletions  from the last set of changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>> DeletesImmunizationTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Only the list is returned from the awaited response. Response headers are not kept.
            ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>> localVarResponse = await DeletesImmunizationTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// This GET operation retrieves resources deleted since the last call to the deletes resource.  This endpoint is for the &#x60;immunizationTypeDescriptors&#x60; resource.   This endpoint is used to determine which resources have been deleted since the last call and uses a tokening strategy to implement optimistic concurrency for concurrent requests for change data.  The results should be removed from the local data store by the client prior to processing results from the non-deletes resources endpoint.  Subsequent calls always return all deletions  from the last set of changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>>> DeletesImmunizationTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {

            // This mirrors the synchronous deletes request, so query names and header names must
            // match it.
            var path_ = "/ralvobex/immunizationTypeDescriptors/deletes";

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
            // Both bounds are optional and are sent only when set, as in the synchronous path.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header here too, with the same duplicate-key rule on the copied
            // defaults.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only after the exception factory accepts the response.
            return new ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexImmunizationTypeDescriptorDelete>)));
        }

        /// <summary>
        /// The GET operation is used to retrieve &#x60;immunizationTypeDescriptor&#x60; resources.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token from a previous page request (optional)</param>
        /// <param name="pageSize">The size of the item page; the number of items to be returned in a page, if additional items are available (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>List&lt;RalvoBexImmunizationTypeDescriptor&gt;</returns>
        public List<RalvoBexImmunizationTypeDescriptor> GetImmunizationTypeDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {
            // Only the list is returned. Paging headers are not visible through this overload.
            return GetImmunizationTypeDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot).Data;
        }

        /// <summary>
        /// The GET operation is used to retrieve &#x60;immunizationTypeDescriptor&#x60; resources.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token from a previous page request (optional)</param>
        /// <param name="pageSize">The size of the item page; the number of items to be returned in a page, if additional items are available (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexImmunizationTypeDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexImmunizationTypeDescriptor>> GetImmunizationTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {

            // The same collection path serves both GET listing and POST creation, and the HTTP
            // method tells them apart.
            var path_ = "/ralvobex/immunizationTypeDescriptors";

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

            // Both offset/limit and pageToken/pageSize can be sent together. This client sends
            // whatever is non-null and leaves any conflict to the server.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The page token is passed through as given, so it must be the exact value returned by
            // the previous page.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates go through ParameterToKeyValuePairs, so their text form is whatever that
            // helper produces for DateTime.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword. The wire name
            // stays "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header. Add throws if the defaults already contain that exact key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A bearer header is added only for a non-empty token, overwriting any default
                // Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async list call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list after the factory check.
            return new ApiResponse<List<RalvoBexImmunizationTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexImmunizationTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexImmunizationTypeDescriptor>)));
        }

        /// <summary>
        /// The GET operation is used to retrieve &#x60;immunizationTypeDescriptor&#x60; resources.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token from a previous page request (optional)</param>
        /// <param name="pageSize">The size of the item page; the number of items to be returned in a page, if additional items are available (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexImmunizationTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexImmunizationTypeDescriptor>> GetImmunizationTypeDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {
            // Only the data is returned. Use the WithHttpInfo variant to read Total-Count.
            ApiResponse<List<RalvoBexImmunizationTypeDescriptor>> localVarResponse = await GetImmunizationTypeDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// The GET operation is used to retrieve &#x60;immunizationTypeDescriptor&#x60; resources.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token from a previous page request (optional)</param>
        /// <param name="pageSize">The size of the item page; the number of items to be returned in a page, if additional items are available (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexImmunizationTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexImmunizationTypeDescriptor>>> GetImmunizationTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {

            // This mirrors the synchronous list request. Every filter must be added in both
            // places.
            var path_ = "/ralvobex/immunizationTypeDescriptors";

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

            // Each filter is sent only when non-null, so an empty string is still sent as an empty
            // filter value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The wire name is "namespace", not the C# parameter name.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag goes in a header, not the query.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same factory name as the synchronous list call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized after the factory accepts the response.
            return new ApiResponse<List<RalvoBexImmunizationTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexImmunizationTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexImmunizationTypeDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific immunizationTypeDescriptor resource based on the resource&#39;s natural identifying values. Notes: 1) All natural key elements must be included in order to find a specific immunizationTypeDescriptor using this method.  2) For a faster database lookup, it is recommended to use the unique identifier (i.e. &#x60;id&#x60;, not natural key).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the immunizationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>RalvoBexImmunizationTypeDescriptor</returns>
        public RalvoBexImmunizationTypeDescriptor GetImmunizationTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // Only the model is returned. The response ETag header is dropped, so callers who want
            // it for If-Match must use the WithHttpInfo variant.
            return GetImmunizationTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot).Data;
        }

        /// <summary>
        /// Retrieves a specific immunizationTypeDescriptor resource based on the resource&#39;s natural identifying values. Notes: 1) All natural key elements must be included in order to find a specific immunizationTypeDescriptor using this method.  2) For a faster database lookup, it is recommended to use the unique identifier (i.e. &#x60;id&#x60;, not natural key).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the immunizationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>ApiResponse of RalvoBexImmunizationTypeDescriptor</returns>
        public ApiResponse<RalvoBexImmunizationTypeDescriptor> GetImmunizationTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->GetImmunizationTypeDescriptorsById");

            // The id fills the {id} placeholder, so this fetches one resource, unlike the list
            // call where id is a query filter.
            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy. If-None-Match and Use-Snapshot are added without
            // touching the defaults.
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

            // The path value comes from ParameterToString, and null was already rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server skip the body when the stored ETag still matches. The
            // status code and body in that case depend on the server and on the exception factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is sent as a header. Add throws if the defaults hold the same key.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async by-id call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single model is deserialized, not a list. The ETag sits in the returned header
            // dictionary.
            return new ApiResponse<RalvoBexImmunizationTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexImmunizationTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexImmunizationTypeDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific immunizationTypeDescriptor resource based on the resource&#39;s natural identifying values. Notes: 1) All natural key elements must be included in order to find a specific immunizationTypeDescriptor using this method.  2) For a faster database lookup, it is recommended to use the unique identifier (i.e. &#x60;id&#x60;, not natural key).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the immunizationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of RalvoBexImmunizationTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexImmunizationTypeDescriptor> GetImmunizationTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // Only the model is returned. Headers, including ETag, are discarded.
            ApiResponse<RalvoBexImmunizationTypeDescriptor> localVarResponse = await GetImmunizationTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific immunizationTypeDescriptor resource based on the resource&#39;s natural identifying values. Notes: 1) All natural key elements must be included in order to find a specific immunizationTypeDescriptor using this method.  2) For a faster database lookup, it is recommended to use the unique identifier (i.e. &#x60;id&#x60;, not natural key).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the immunizationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexImmunizationTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexImmunizationTypeDescriptor>> GetImmunizationTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->GetImmunizationTypeDescriptorsById");

            // This mirrors the synchronous by-id request.
            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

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

            // The id fills the path placeholder, so it must not be null. That was checked above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is sent only when a previous ETag is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot flag goes in a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous by-id call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into one model after the factory check.
            return new ApiResponse<RalvoBexImmunizationTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexImmunizationTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexImmunizationTypeDescriptor)));
        }

        /// <summary>
        /// Retrieves a count of items that are accessible to the server, client and profile for use with paged GET requests.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">When specified, the limit clause number to use on a partition when returning results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetImmunizationTypeDescriptorsPartitions(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {
            // Only the deserialized InlineResponse200 is returned.
            return GetImmunizationTypeDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot).Data;
        }

        /// <summary>
        /// Retrieves a count of items that are accessible to the server, client and profile for use with paged GET requests.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">When specified, the limit clause number to use on a partition when returning results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetImmunizationTypeDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {

            // The partitions endpoint takes the same filters as the list call, but no paging,
            // totalCount or pageToken, plus its own "number".
            var path_ = "/ralvobex/immunizationTypeDescriptors/partitions";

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

            // number is sent only when set, and the server applies its own rule when it is left
            // off.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The wire key is "namespace" because the C# name avoids the keyword.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header, with the same duplicate-key rule.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async partitions call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The response is deserialized into InlineResponse200 after the factory accepts it.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200)this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves a count of items that are accessible to the server, client and profile for use with paged GET requests.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">When specified, the limit clause number to use on a partition when returning results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetImmunizationTypeDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {
            // Only the data is returned from the awaited call.
            ApiResponse<InlineResponse200> localVarResponse = await GetImmunizationTypeDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a count of items that are accessible to the server, client and profile for use with paged GET requests.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">When specified, the limit clause number to use on a partition when returning results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="codeValue">The content of the Code that represents the immunization type. (optional)</param>
        /// <param name="description">The description of the DescriptorValue. (optional)</param>
        /// <param name="effectiveBeginDate">eMay be used to indicate the beginning of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="effectiveEndDate">may be used to indicate the end of the timeframe when a DescriptorMapping is valid. (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="_namespace">_namespace (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetImmunizationTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default)
        {

            // This mirrors the synchronous partitions request. Filters must stay in step.
            var path_ = "/ralvobex/immunizationTypeDescriptors/partitions";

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

            // Each filter below is sent only when non-null.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The wire name is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag is a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same name as the synchronous partitions call.
                Exception exception = ExceptionFactory("GetImmunizationTypeDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The response is deserialized after the factory check.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200)this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// This GET operation provides access to key changes that were previously queryable using a given value for &#x60;availableChangeVersion&#x60; obtained from the optimistic locking token &#x60;ETag&#x60; property indicating implicit version. This is available when the `changeQueries` feature is enabled.  This enables one to, for example, retrieve the database primary key for a resource that was previously known prior to a change obtained in the prior version.  For example, suppose that a resource has a surrogate key, but integration only communicates using the resource&#39;s natural key.  When the resource is deleted, a &#x60;deletes&#x60; event will occur and provide the natural key, but not the surrogate key.  In case of the deletion, one can use this endpoint to discover the surrogate key that was previously *known* by using a previously obtained *implicit version*.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange> KeyChangesImmunizationTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Only the list of key changes is returned. Total-Count is not visible here.
            return KeyChangesImmunizationTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot).Data;
        }

        /// <summary>
        /// This GET operation provides access to key changes that were previously queryable using a given value for &#x60;availableChangeVersion&#x60; obtained from the optimistic locking token &#x60;ETag&#x60; property indicating implicit version. This is available when the `changeQueries` feature is enabled.  This enables one to, for example, retrieve the database primary key for a resource that was previously known prior to a change obtained in the prior version.  For example, suppose that a resource has a surrogate key, but integration only communicates using the resource&#39;s natural key.  When the resource is deleted, a &#x60;deletes&#x60; event will occur and provide the natural key, but not the surrogate key.  In case of the deletion, one can use this endpoint to discover the surrogate key that was previously *known* by using a previously obtained *implicit version*.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>> KeyChangesImmunizationTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {

            // This takes the same parameters as the deletes endpoint, but returns key-change
            // records.
            var path_ = "/ralvobex/immunizationTypeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy.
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

            // Offset and limit are sent only when set.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are optional and independent.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // An explicit false is sent, while null leaves the parameter off.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async key-changes call.
                Exception exception = ExceptionFactory("KeyChangesImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The response is deserialized as a list of key-change records after the factory
            // accepts it.
            return new ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>)));
        }

        /// <summary>
        /// This GET operation provides access to key changes that were previously queryable using a given value for &#x60;availableChangeVersion&#x60; obtained from the optimistic locking token &#x60;ETag&#x60; property indicating implicit version. This is available when the `changeQueries` feature is enabled.  This enables one to, for example, retrieve the database primary key for a resource that was previously known prior to a change obtained in the prior version.  For example, suppose that a resource has a surrogate key, but integration only communicates using the resource&#39;s natural key.  When the resource is deleted, a &#x60;deletes&#x60; event will occur and provide the natural key, but not the surrogate key.  In case of the deletion, one can use this endpoint to discover the surrogate key that was previously *known* by using a previously obtained *implicit version*.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>> KeyChangesImmunizationTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {
            // Only the list is returned.
            ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>> localVarResponse = await KeyChangesImmunizationTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// This GET operation provides access to key changes that were previously queryable using a given value for &#x60;availableChangeVersion&#x60; obtained from the optimistic locking token &#x60;ETag&#x60; property indicating implicit version. This is available when the `changeQueries` feature is enabled.  This enables one to, for example, retrieve the database primary key for a resource that was previously known prior to a change obtained in the prior version.  For example, suppose that a resource has a surrogate key, but integration only communicates using the resource&#39;s natural key.  When the resource is deleted, a &#x60;deletes&#x60; event will occur and provide the natural key, but not the surrogate key.  In case of the deletion, one can use this endpoint to discover the surrogate key that was previously *known* by using a previously obtained *implicit version*.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used to enable access to the bulk loading endpoint by indicating the minimum change version that should be provided. (optional)</param>
        /// <param name="maxChangeVersion">Used to enable access to the bulk loading endpoint by indicating the maximum change version that should be provided. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (Used in async mode only, no impact in sync mode). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>>> KeyChangesImmunizationTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default, bool? useSnapshot = default)
        {

            // This mirrors the synchronous key-changes request.
            var path_ = "/ralvobex/immunizationTypeDescriptors/keyChanges";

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
            // The bounds are sent only when set.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag goes in a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesImmunizationTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange>)));
        }

        /// <summary>
        /// The POST operation is used to create a new &#x60;immunizationTypeDescriptor&#x60; resource.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.  POST is used to create new instances of immunizationTypeDescriptors resources.  If the request successfully creates a new immunizationTypeDescriptors resource, the response body will be empty, the HTTP response status will be 201 Created, and the Location header will contain a unique URL for the newly created the immunizationTypeDescriptors resource.  POST is also used to execute queries when a GET request is not possible due to the size or complexity of the requested query.  To perform a query, compose a resource as described below, POST it to the /immunizationTypeDescriptors/queries endpoint, and check the Location header in the response.  If the query is created successfully, the HTTP response status will be &#x60;201 Created&#x60;, and GET the URL specified in the response Location header to execute the query and retrieve the queried data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; to be created.</param>
        public void PostImmunizationTypeDescriptor(RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor)
        {
            // The ApiResponse, including any Location header of the created resource, is
            // discarded. Use the WithHttpInfo variant to read it.
            PostImmunizationTypeDescriptorWithHttpInfo(immunizationTypeDescriptor);
        }

        /// <summary>
        /// The POST operation is used to create a new &#x60;immunizationTypeDescriptor&#x60; resource.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.  POST is used to create new instances of immunizationTypeDescriptors resources.  If the request successfully creates a new immunizationTypeDescriptors resource, the response body will be empty, the HTTP response status will be 201 Created, and the Location header will contain a unique URL for the newly created the immunizationTypeDescriptors resource.  POST is also used to execute queries when a GET request is not possible due to the size or complexity of the requested query.  To perform a query, compose a resource as described below, POST it to the /immunizationTypeDescriptors/queries endpoint, and check the Location header in the response.  If the query is created successfully, the HTTP response status will be &#x60;201 Created&#x60;, and GET the URL specified in the response Location header to execute the query and retrieve the queried data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostImmunizationTypeDescriptorWithHttpInfo(RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor)
        {
            // verify the required parameter 'immunizationTypeDescriptor' is set
            if (immunizationTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'immunizationTypeDescriptor' when calling ImmunizationTypeDescriptorsApi->PostImmunizationTypeDescriptor");

            // POST goes to the collection path. The server assigns the new resource's location.
            var path_ = "/ralvobex/immunizationTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy. Only Accept and Authorization are added.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // application/json is selected so that the serialized model body is labelled as JSON.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to JSON through the API client before sending. The null case
            // was already rejected above.
            if (immunizationTypeDescriptor != null && immunizationTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(immunizationTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = immunizationTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is applied after the body is built, so the order does not matter here.
                // The indexer overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async create call.
                Exception exception = ExceptionFactory("PostImmunizationTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized. Success data such as Location is only in the header
            // dictionary, and duplicate header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The POST operation is used to create a new &#x60;immunizationTypeDescriptor&#x60; resource.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.  POST is used to create new instances of immunizationTypeDescriptors resources.  If the request successfully creates a new immunizationTypeDescriptors resource, the response body will be empty, the HTTP response status will be 201 Created, and the Location header will contain a unique URL for the newly created the immunizationTypeDescriptors resource.  POST is also used to execute queries when a GET request is not possible due to the size or complexity of the requested query.  To perform a query, compose a resource as described below, POST it to the /immunizationTypeDescriptors/queries endpoint, and check the Location header in the response.  If the query is created successfully, the HTTP response status will be &#x60;201 Created&#x60;, and GET the URL specified in the response Location header to execute the query and retrieve the queried data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostImmunizationTypeDescriptorAsync(RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor)
        {
            // The response is awaited and discarded.
            await PostImmunizationTypeDescriptorAsyncWithHttpInfo(immunizationTypeDescriptor);

        }

        /// <summary>
        /// The POST operation is used to create a new &#x60;immunizationTypeDescriptor&#x60; resource.  This represents a distinction between the type used to distribute the information about the set of values that are available for &#x60;ImmunizationType&#x60;.  This describes the actual value choice that may be communicated with regard to this school. This set of descriptors includes a large set of possible options for immunization types. The descriptors are mapped to a single simplified set of allowable immunization type values.  POST is used to create new instances of immunizationTypeDescriptors resources.  If the request successfully creates a new immunizationTypeDescriptors resource, the response body will be empty, the HTTP response status will be 201 Created, and the Location header will contain a unique URL for the newly created the immunizationTypeDescriptors resource.  POST is also used to execute queries when a GET request is not possible due to the size or complexity of the requested query.  To perform a query, compose a resource as described below, POST it to the /immunizationTypeDescriptors/queries endpoint, and check the Location header in the response.  If the query is created successfully, the HTTP response status will be &#x60;201 Created&#x60;, and GET the URL specified in the response Location header to execute the query and retrieve the queried data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostImmunizationTypeDescriptorAsyncWithHttpInfo(RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor)
        {
            // verify the required parameter 'immunizationTypeDescriptor' is set
            if (immunizationTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'immunizationTypeDescriptor' when calling ImmunizationTypeDescriptorsApi->PostImmunizationTypeDescriptor");

            // This mirrors the synchronous create request.
            var path_ = "/ralvobex/immunizationTypeDescriptors";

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

            // The model is serialized to JSON by the API client.
            if (immunizationTypeDescriptor != null && immunizationTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(immunizationTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = immunizationTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same name as the synchronous create call.
                Exception exception = ExceptionFactory("PostImmunizationTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned. There is no body model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a immunizationTypeDescriptor using the natural business key Note: This API does not allow modification of the definition (i.e. natural) key; if that modification is important, the resource should be deleted and re-added.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; resource to be updated</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void PutImmunizationTypeDescriptor(string id, RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor, string ifMatch = null)
        {
            // The response is discarded, so failures surface only through the exception factory.
            PutImmunizationTypeDescriptorWithHttpInfo(id, immunizationTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a immunizationTypeDescriptor using the natural business key Note: This API does not allow modification of the definition (i.e. natural) key; if that modification is important, the resource should be deleted and re-added.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; resource to be updated</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutImmunizationTypeDescriptorWithHttpInfo(string id, RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->PutImmunizationTypeDescriptor");
            // verify the required parameter 'immunizationTypeDescriptor' is set
            if (immunizationTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'immunizationTypeDescriptor' when calling ImmunizationTypeDescriptorsApi->PutImmunizationTypeDescriptor");

            // PUT targets one resource by id. The natural key inside the body cannot be changed
            // this way, per the summary.
            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy. Add throws if the defaults already hold "Accept"
            // or "If-Match".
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

            // The id fills the {id} placeholder. Null was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the ETag the caller last saw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is the JSON-serialized model.
            if (immunizationTypeDescriptor != null && immunizationTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(immunizationTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = immunizationTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async update call.
                Exception exception = ExceptionFactory("PutImmunizationTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No model is returned. The new ETag, if the server sends one, is in the header
            // dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a immunizationTypeDescriptor using the natural business key Note: This API does not allow modification of the definition (i.e. natural) key; if that modification is important, the resource should be deleted and re-added.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; resource to be updated</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutImmunizationTypeDescriptorAsync(string id, RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor, string ifMatch = null)
        {
            // The response is awaited and discarded.
            await PutImmunizationTypeDescriptorAsyncWithHttpInfo(id, immunizationTypeDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a immunizationTypeDescriptor using the natural business key Note: This API does not allow modification of the definition (i.e. natural) key; if that modification is important, the resource should be deleted and re-added.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The Natural Key of the ImmunizationTypeDescriptor</param>
        /// <param name="immunizationTypeDescriptor">The JSON representation of the &#x60;immunizationTypeDescriptor&#x60; resource to be updated</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutImmunizationTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexImmunizationTypeDescriptor immunizationTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ImmunizationTypeDescriptorsApi->PutImmunizationTypeDescriptor");
            // verify the required parameter 'immunizationTypeDescriptor' is set
            if (immunizationTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'immunizationTypeDescriptor' when calling ImmunizationTypeDescriptorsApi->PutImmunizationTypeDescriptor");

            // This mirrors the synchronous update request. Both required checks come before any
            // request state is built.
            var path_ = "/ralvobex/immunizationTypeDescriptors/{id}";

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

            // The id goes into the path, not the query.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional update header is sent only when an ETag is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized to JSON for the body.
            if (immunizationTypeDescriptor != null && immunizationTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(immunizationTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = immunizationTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same name as the synchronous update call.
                Exception exception = ExceptionFactory("PutImmunizationTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
