using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
    public class EventCircumstanceDescriptorsApi : IEventCircumstanceDescriptorsApi, IApiAccessor {
        /// <summary>
        /// The starting factory returns null, which means no response is ever turned into an
        /// exception. Both constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each instance gets its own Configuration here, so this instance's headers and token are
        /// kept apart from Configuration.Default.
        /// </summary>
        public EventCircumstanceDescriptorsApi(String basePath) {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, the shared Configuration.Default is used, so changes to its headers,
        /// token or ApiClient affect every instance built this way. Pass a configuration to keep
        /// settings per instance.
        /// </summary>
        public EventCircumstanceDescriptorsApi(Configuration configuration = null) {
            if (configuration == null) {
                // The instance holds a reference to the shared default, not a copy.
                Configuration = Configuration.Default;
            } else {
                Configuration = configuration;
            }

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath() {
            // The path is read from the ApiClient's RestClient, so replacing
            // Configuration.ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath) {
            // do nothing
        }

        public Configuration Configuration { get; set; }

        /// <summary>
        /// The getter is checked on every API call, so setting a multicast delegate fails on the
        /// next request, not at assignment.
        /// </summary>
        public ExceptionFactory ExceptionFactory {
            get {
                // Only a single-target delegate is allowed, because each call site runs the
                // factory once and acts on one returned exception. A combined delegate would keep
                // only the last target's result, so reading the property with more than one target
                // throws instead.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader() {
            // This is a read-only view over the live default header dictionary. Entries added
            // later through Configuration show up in it, but callers can't change the dictionary
            // through it.
            return new ReadOnlyDictionary <String, String>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) {
            // This writes to the Configuration, which may be the shared Configuration.Default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an EventCircumstanceDescriptor resource identified by an ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteEventCircumstanceDescriptorById (string id, string ifMatch = null) {
            // The ApiResponse is discarded. Failures reach the caller only through an exception
            // raised by the factory or by the transport.
            DeleteEventCircumstanceDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an EventCircumstanceDescriptor resource identified by an ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteEventCircumstanceDescriptorByIdWithHttpInfo (string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->DeleteEventCircumstanceDescriptorById");

            // The {id} placeholder is filled from the pathParams entry with the key "id", so the
            // key and the placeholder text must match.
            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the configured default headers, so headers added below
            // never leak into Configuration.DefaultHeader or into other calls. Because later
            // entries use Add, a default header named Accept, If-Match, If-None-Match or
            // Snapshot-Identifier makes Dictionary.Add throw ArgumentException here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is chosen from a single JSON entry. For bodiless requests it is
            // still passed to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If no Accept value is selected, the header is left out rather than sent empty.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null branch can't be reached after the check above, so the path placeholder is
            // always filled here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // If-Match is sent only when given. Without it, the delete is not conditioned on the
            // resource's ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is the numeric value of the response's HttpStatusCode. The factory
            // check below decides whether it counts as failure.
            int statusCode = (int) response.StatusCode;

            // A null factory, or a factory that returns null, lets the call go on and return the
            // response as-is, whatever its status code. Any error handling for non-success codes
            // lives in the factory.
            if (ExceptionFactory != null) {
                // The operation name passed here is the same for the sync and async variants, so a
                // factory can't tell them apart by name.
                Exception exception = ExceptionFactory("DeleteEventCircumstanceDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened into a dictionary keyed by name. If the same header
            // name appears twice, ToDictionary throws ArgumentException after the request has
            // already been sent.
            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }

        /// <summary>
        /// Deletes an EventCircumstanceDescriptor resource identified by an ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteEventCircumstanceDescriptorByIdAsync (string id, string ifMatch = null) {
             // The awaited response is discarded, as in the synchronous form. Errors surface as
             // exceptions from the awaited task.
             await DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an EventCircumstanceDescriptor resource identified by an ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->DeleteEventCircumstanceDescriptorById");

            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteEventCircumstanceDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted EventCircumstanceDescriptor resources based on change version.  The DateTime response header &#x60;Deleted-Snapshot&#x60; can be used to establish a snapshot time for a set of resources deleted from the change queries database that is not subject to change (deleted events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Deleted-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete> DeletesEventCircumstanceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // Only the body is returned. Callers that need the Deleted-Snapshot or total-count
            // headers must use the WithHttpInfo variant.
            ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> localVarResponse = DeletesEventCircumstanceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted EventCircumstanceDescriptor resources based on change version.  The DateTime response header &#x60;Deleted-Snapshot&#x60; can be used to establish a snapshot time for a set of resources deleted from the change queries database that is not subject to change (deleted events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Deleted-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Each filter is added only when it has a value, so a null leaves the server's default
            // in place. The empty first argument passes no collection format to
            // ParameterToKeyValuePairs. Parameters are appended in this fixed order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // The snapshot identifier goes in a request header, not the query. Reusing the value
            // from an earlier response keeps paging over the same unchanging set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted EventCircumstanceDescriptor resources based on change version.  The DateTime response header &#x60;Deleted-Snapshot&#x60; can be used to establish a snapshot time for a set of resources deleted from the change queries database that is not subject to change (deleted events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Deleted-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
             // The headers and status are dropped. Use the AsyncWithHttpInfo variant to read
             // snapshot headers.
             ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> localVarResponse = await DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted EventCircumstanceDescriptor resources based on change version.  The DateTime response header &#x60;Deleted-Snapshot&#x60; can be used to establish a snapshot time for a set of resources deleted from the change queries database that is not subject to change (deleted events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Deleted-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>>> DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Same rule as the sync form: null filters are left out and the order of parameters is
            // fixed.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // This is a header, not a query parameter. Add throws if a default header already uses
            // this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).    Examples:      /eventCircumstanceDescriptors?offset&#x3D;25&amp;limit&#x3D;25        /eventCircumstanceDescriptors?minChangeVersion&#x3D;235&amp;maxChangeVersion&#x3D;456
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="eventCircumstanceDescriptorId">The unique identifier for the descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        public List<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null) {
            // Only the list is returned. Paging totals requested with totalCount come back in
            // headers that only the WithHttpInfo form exposes.
            ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> localVarResponse = GetEventCircumstanceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, eventCircumstanceDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).    Examples:      /eventCircumstanceDescriptors?offset&#x3D;25&amp;limit&#x3D;25        /eventCircumstanceDescriptors?minChangeVersion&#x3D;235&amp;maxChangeVersion&#x3D;456
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="eventCircumstanceDescriptorId">The unique identifier for the descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Null filters are omitted. Example: offset 25 and limit 25 give ?offset=25&limit=25,
            // the second page of 25.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
// This filter narrows the results by the descriptor's numeric identifier. It is sent only when
// given.
if (eventCircumstanceDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventCircumstanceDescriptorId", eventCircumstanceDescriptorId)); // query parameter

            // The snapshot header is added last, after all query parameters. Its position in this
            // method has no effect on the request.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<RalvoBexEventCircumstanceDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEventCircumstanceDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).    Examples:      /eventCircumstanceDescriptors?offset&#x3D;25&amp;limit&#x3D;25        /eventCircumstanceDescriptors?minChangeVersion&#x3D;235&amp;maxChangeVersion&#x3D;456
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="eventCircumstanceDescriptorId">The unique identifier for the descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEventCircumstanceDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null) {
             ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> localVarResponse = await GetEventCircumstanceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, eventCircumstanceDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).    Examples:      /eventCircumstanceDescriptors?offset&#x3D;25&amp;limit&#x3D;25        /eventCircumstanceDescriptors?minChangeVersion&#x3D;235&amp;maxChangeVersion&#x3D;456
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="eventCircumstanceDescriptorId">The unique identifier for the descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEventCircumstanceDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> GetEventCircumstanceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Same filter rules as the synchronous GET: null values are left out and the order is
            // fixed.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
if (eventCircumstanceDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventCircumstanceDescriptorId", eventCircumstanceDescriptorId)); // query parameter

            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<RalvoBexEventCircumstanceDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEventCircumstanceDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>RalvoBexEventCircumstanceDescriptor</returns>
        public RalvoBexEventCircumstanceDescriptor GetEventCircumstanceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // Only the resource is returned. The ETag needed for later If-Match or If-None-Match
            // calls is in the headers the WithHttpInfo form keeps.
            ApiResponse<RalvoBexEventCircumstanceDescriptor> localVarResponse = GetEventCircumstanceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>ApiResponse of RalvoBexEventCircumstanceDescriptor</returns>
        public ApiResponse<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->GetEventCircumstanceDescriptorsById");

            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id fills the {id} placeholder. It was checked for null above, so this branch
            // always runs.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // If-None-Match lets the server skip the body for an unchanged resource. What Data
            // holds in that case depends on Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
// Both conditional headers are added with Add, so each must be absent from the default headers.
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEventCircumstanceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexEventCircumstanceDescriptor>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (RalvoBexEventCircumstanceDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEventCircumstanceDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of RalvoBexEventCircumstanceDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
             ApiResponse<RalvoBexEventCircumstanceDescriptor> localVarResponse = await GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEventCircumstanceDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->GetEventCircumstanceDescriptorsById");

            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // Same header rules as the synchronous get-by-id.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEventCircumstanceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexEventCircumstanceDescriptor>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (RalvoBexEventCircumstanceDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEventCircumstanceDescriptor)));
            
        }

        /// <summary>
        /// Retrieves key changes for the resource based on change version.  The DateTime response header &#x60;Key-Snapshot&#x60; can be used to establish a snapshot time for a set of resources natural keys that is not subject to change (updated events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Key-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..  Note that only one resource is included in the result, regardless of how many changes occurred.  Other headers contain values that can be used to &#x60;Get By Id&#x60; and &#x60;Get By Key&#x60; the resource.  Regardless of whether item properties (other than natural key values) have changed, they will not be returned in the response.  Clients wishing better change fidelity should use the change queries resource; clients wishing to get the resource should use the key values provided by the change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange> KeyChangesEventCircumstanceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
            // Only the list is returned. The Key-Snapshot header needs the WithHttpInfo form.
            ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> localVarResponse = KeyChangesEventCircumstanceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes for the resource based on change version.  The DateTime response header &#x60;Key-Snapshot&#x60; can be used to establish a snapshot time for a set of resources natural keys that is not subject to change (updated events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Key-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..  Note that only one resource is included in the result, regardless of how many changes occurred.  Other headers contain values that can be used to &#x60;Get By Id&#x60; and &#x60;Get By Key&#x60; the resource.  Regardless of whether item properties (other than natural key values) have changed, they will not be returned in the response.  Clients wishing better change fidelity should use the change queries resource; clients wishing to get the resource should use the key values provided by the change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Null filters are omitted, and the order is the same as in the other change queries.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // The snapshot identifier is sent as a header so that repeated calls see the same
            // key-change set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes for the resource based on change version.  The DateTime response header &#x60;Key-Snapshot&#x60; can be used to establish a snapshot time for a set of resources natural keys that is not subject to change (updated events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Key-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..  Note that only one resource is included in the result, regardless of how many changes occurred.  Other headers contain values that can be used to &#x60;Get By Id&#x60; and &#x60;Get By Key&#x60; the resource.  Regardless of whether item properties (other than natural key values) have changed, they will not be returned in the response.  Clients wishing better change fidelity should use the change queries resource; clients wishing to get the resource should use the key values provided by the change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {
             ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> localVarResponse = await KeyChangesEventCircumstanceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes for the resource based on change version.  The DateTime response header &#x60;Key-Snapshot&#x60; can be used to establish a snapshot time for a set of resources natural keys that is not subject to change (updated events will continue to accumulate in the source database).  The new change window will have a lower bound equal to the value of the &#x60;Key-Snapshot&#x60; header the first time this is used, after which the request with be made using a new snapshot identifier and the results will reflect changes since the lower bound snapshot.  Multiple calls with the same change window will be stable when resource response snapshot-identifier header is used as a request parameter..  Note that only one resource is included in the result, regardless of how many changes occurred.  Other headers contain values that can be used to &#x60;Get By Id&#x60; and &#x60;Get By Key&#x60; the resource.  Regardless of whether item properties (other than natural key values) have changed, they will not be returned in the response.  Clients wishing better change fidelity should use the change queries resource; clients wishing to get the resource should use the key values provided by the change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response (e.g. limit&#x3D;25). (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound change version. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned as a header in the response. (optional)</param>
        /// <param name="snapshotIdentifier">A value previously returned from a change query request that allows a client to page through a queried set of resources that is not subject to change (deleted events will continue to accumulate in the source database). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>>> KeyChangesEventCircumstanceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null) {

            var path = "/ralvobex/eventCircumstanceDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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
            // Same filter rules as the synchronous key-changes call.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesEventCircumstanceDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                (List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties with defaults that are missing from the resource in the request will be set to the default.  Note that while best practice is to use a GUID for resource IDs, any string up to 50 characters in length is valid. The POST operation can be used to create or update resources in a single request.  Specifying the ID in the resource body is not supported; a new ID will be generated for resource creation.  Only a single resource can be created or updated with a single request.  Avoiding a GET prior to a POST can be accomplished by using a caching strategy whereby the API resource collection is retrieved occasionally (daily or hourly for instance) and all updates to the services can be accomplished by POSTing the full representation of the resource. By always sending a full representation of the resource when using the POST operation a client is indicating their willingness to take the \&quot;last write wins\&quot; strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostEventCircumstanceDescriptor (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor) {
            // The response is discarded. A created or updated result shows only through the status
            // and headers in the WithHttpInfo form.
            PostEventCircumstanceDescriptorWithHttpInfo(eventCircumstanceDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties with defaults that are missing from the resource in the request will be set to the default.  Note that while best practice is to use a GUID for resource IDs, any string up to 50 characters in length is valid. The POST operation can be used to create or update resources in a single request.  Specifying the ID in the resource body is not supported; a new ID will be generated for resource creation.  Only a single resource can be created or updated with a single request.  Avoiding a GET prior to a POST can be accomplished by using a caching strategy whereby the API resource collection is retrieved occasionally (daily or hourly for instance) and all updates to the services can be accomplished by POSTing the full representation of the resource. By always sending a full representation of the resource when using the POST operation a client is indicating their willingness to take the \&quot;last write wins\&quot; strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostEventCircumstanceDescriptorWithHttpInfo (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor) {
            // verify the required parameter 'eventCircumstanceDescriptor' is set
            if (eventCircumstanceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'eventCircumstanceDescriptor' when calling EventCircumstanceDescriptorsApi->PostEventCircumstanceDescriptor");

            var path = "/ralvobex/eventCircumstanceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // The body stays null until the model is serialized below.
            Object postBody = null;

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

                // The model is serialized to the body unless it is a byte array. The parameter's
                // declared type means the serialize branch is always taken once the null check
                // above has passed.
                if (eventCircumstanceDescriptor != null && eventCircumstanceDescriptor.GetType() != typeof(byte[])) {
                    // The serialized model becomes the POST body. No id goes in the path, because
                    // the server matches on natural key values.
                    postBody = this.Configuration.ApiClient.Serialize(eventCircumstanceDescriptor); // http body (model) parameter
                } else {
                    postBody = eventCircumstanceDescriptor; // byte array
                }

                    // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A create and an update can both succeed here, and the status code is the only way to
            // tell them apart.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostEventCircumstanceDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties with defaults that are missing from the resource in the request will be set to the default.  Note that while best practice is to use a GUID for resource IDs, any string up to 50 characters in length is valid. The POST operation can be used to create or update resources in a single request.  Specifying the ID in the resource body is not supported; a new ID will be generated for resource creation.  Only a single resource can be created or updated with a single request.  Avoiding a GET prior to a POST can be accomplished by using a caching strategy whereby the API resource collection is retrieved occasionally (daily or hourly for instance) and all updates to the services can be accomplished by POSTing the full representation of the resource. By always sending a full representation of the resource when using the POST operation a client is indicating their willingness to take the \&quot;last write wins\&quot; strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostEventCircumstanceDescriptorAsync (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor) {
             await PostEventCircumstanceDescriptorAsyncWithHttpInfo(eventCircumstanceDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of any properties with defaults that are missing from the resource in the request will be set to the default.  Note that while best practice is to use a GUID for resource IDs, any string up to 50 characters in length is valid. The POST operation can be used to create or update resources in a single request.  Specifying the ID in the resource body is not supported; a new ID will be generated for resource creation.  Only a single resource can be created or updated with a single request.  Avoiding a GET prior to a POST can be accomplished by using a caching strategy whereby the API resource collection is retrieved occasionally (daily or hourly for instance) and all updates to the services can be accomplished by POSTing the full representation of the resource. By always sending a full representation of the resource when using the POST operation a client is indicating their willingness to take the \&quot;last write wins\&quot; strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostEventCircumstanceDescriptorAsyncWithHttpInfo (RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor) {
            // verify the required parameter 'eventCircumstanceDescriptor' is set
            if (eventCircumstanceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'eventCircumstanceDescriptor' when calling EventCircumstanceDescriptorsApi->PostEventCircumstanceDescriptor");

            var path = "/ralvobex/eventCircumstanceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

                // The same body rule as the synchronous POST applies.
                if (eventCircumstanceDescriptor != null && eventCircumstanceDescriptor.GetType() != typeof(byte[])) {
                    postBody = this.Configuration.ApiClient.Serialize(eventCircumstanceDescriptor); // http body (model) parameter
                } else {
                    postBody = eventCircumstanceDescriptor; // byte array
                }

                    // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostEventCircumstanceDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The values of any missing properties on the resource in the request will be assumed to be the defaults of the properties (node that Boolean properties have non-null defaults in RalvoBex).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutEventCircumstanceDescriptor (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null) {
            // The response is discarded, and the caller sees only exceptions.
            PutEventCircumstanceDescriptorWithHttpInfo(id, eventCircumstanceDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The values of any missing properties on the resource in the request will be assumed to be the defaults of the properties (node that Boolean properties have non-null defaults in RalvoBex).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutEventCircumstanceDescriptorWithHttpInfo (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->PutEventCircumstanceDescriptor");
            // verify the required parameter 'eventCircumstanceDescriptor' is set
            if (eventCircumstanceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'eventCircumstanceDescriptor' when calling EventCircumstanceDescriptorsApi->PutEventCircumstanceDescriptor");

            // PUT addresses the resource by id in the path, unlike POST.
            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // With If-Match, the server can reject the update if the resource has changed since
            // the ETag was read. Without it, the update is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
 // The body is built after the headers. The order doesn't matter, since all of it is gathered
 // before CallApi.
 if (eventCircumstanceDescriptor != null && eventCircumstanceDescriptor.GetType() != typeof(byte[])) {
                    postBody = this.Configuration.ApiClient.Serialize(eventCircumstanceDescriptor); // http body (model) parameter
                } else {
                    postBody = eventCircumstanceDescriptor; // byte array
                }

                    // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                // The operation name given to the factory is the same for the sync and async PUT.
                Exception exception = ExceptionFactory("PutEventCircumstanceDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The values of any missing properties on the resource in the request will be assumed to be the defaults of the properties (node that Boolean properties have non-null defaults in RalvoBex).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutEventCircumstanceDescriptorAsync (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null) {
             await PutEventCircumstanceDescriptorAsyncWithHttpInfo(id, eventCircumstanceDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The values of any missing properties on the resource in the request will be assumed to be the defaults of the properties (node that Boolean properties have non-null defaults in RalvoBex).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource to be identified.</param>
        /// <param name="eventCircumstanceDescriptor">The JSON representation of the \&quot;eventCircumstanceDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutEventCircumstanceDescriptorAsyncWithHttpInfo (string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EventCircumstanceDescriptorsApi->PutEventCircumstanceDescriptor");
            // verify the required parameter 'eventCircumstanceDescriptor' is set
            if (eventCircumstanceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'eventCircumstanceDescriptor' when calling EventCircumstanceDescriptorsApi->PutEventCircumstanceDescriptor");

            var path = "/ralvobex/eventCircumstanceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // Same conditional-update rule as the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
 // The same body rule as the synchronous PUT applies.
 if (eventCircumstanceDescriptor != null && eventCircumstanceDescriptor.GetType() != typeof(byte[])) {
                    postBody = this.Configuration.ApiClient.Serialize(eventCircumstanceDescriptor); // http body (model) parameter
                } else {
                    postBody = eventCircumstanceDescriptor; // byte array
                }

                    // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutEventCircumstanceDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                 ((IEnumerable<Parameter>)response.Headers).ToDictionary
                 (
                  x => x.Name,
                  x => x.Value.ToString()
                 ),
                null);
            
        }
    }
}
