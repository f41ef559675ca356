using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StaffLeavesApi : IStaffLeavesApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        public void PostStaffLeave(RalvoBexStaffLeave staffLeave) { PostStaffLeaveWithHttpInfo(staffLeave); }
        public void PutStaffLeave(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null) { PutStaffLeaveWithHttpInfo(id, staffLeave, ifMatch); }
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public string GetBasePath()
        {
            // This gives the base URL of the shared RestClient. It reflects whatever Configuration
            // now holds, so a later change shows up here.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets the exception factory for this API client. Usage of a multicast delegate is unsupported 
        /// and an exception will be thrown if detected.
        /// </summary>
        /// <value>An instance of the ExceptionFactory delegate</value>
        public Client.ExceptionFactory ExceptionFactory
       {
            get
            {
                // The getter checks the invocation list on every read. A delegate built by
                // combining two or more handlers throws here, not at assignment, so every API call
                // fails the first time it reads this property. Only one handler's exception could
                // be returned, so combined handlers are refused rather than having all but one
                // silently ignored.
                if(_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any delegate. Combined delegates are refused only when the getter
            // is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets a read-only view of the default headers.
        /// </summary>
        /// <value>The default headers</value>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The view is read-only but live. Later changes to Configuration.DefaultHeader show
            // through it.
            return new ReadOnlyDictionary<string, string>((IDictionary<string, string>)Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header
        /// </summary>
        /// <param name="key"> header field name</param>
        /// <param name="value"> header field value</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to Configuration, so with the shared default it affects every client
            // that uses it.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// The default factory returns null for every response, so no call throws unless a real
        /// factory is assigned. Both constructors replace it at once with the shared default from
        /// Configuration.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffLeavesApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath"></param>
        public StaffLeavesApi(String basePath)
        {
            // This constructor always builds a private Configuration, so nothing set here leaks
            // into the shared default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // The factory is set through the property, not the field, so the multicast check on
            // read applies from the first call.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffLeavesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration"></param>
        public StaffLeavesApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument makes this instance share the process-wide default Configuration.
            // Headers or a token changed on it then affect every other client that also took the
            // default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set through the property, the same as in the other constructor.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The  DELETE operation is used to delete an existing resource by identifier. If the DELETE succeeds, the response will be 200 OK.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteStaffLeaveById(string id, string ifMatch = null)
        {
             // The ApiResponse is dropped. Success is shown only by the absence of an exception
             // from the factory.
             DeleteStaffLeaveByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The  DELETE operation is used to delete an existing resource by identifier. If the DELETE succeeds, the response will be 200 OK.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStaffLeaveByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->DeleteStaffLeaveById");

            // {id} is replaced from pathParams by the API client. The key "id" added below must
            // match this placeholder exactly.
            var path_ = "/ralvobex/staffLeaves/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the configured default headers. The Accept, If-Match, Use-Snapshot
            // and Authorization entries added below therefore stay in this request and never build
            // up in Configuration. Because the copy uses Dictionary.Add for the next entries, a
            // default header that already holds one of those names makes Add throw before any
            // request is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Only JSON is offered. SelectHeaderContentType picks from this list even for a DELETE
            // with no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null selection leaves Accept out entirely instead of sending an empty value.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null test always passes at this point because id was checked above.
            // ParameterToString turns the value into the text placed in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When ifMatch is given, the server deletes only if the resource's ETag still matches.
            // When it is omitted, the delete applies whatever the current version is.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used here instead of Add. A token from Configuration therefore
                // overwrites any Authorization value already in the default headers, and it never
                // throws on a duplicate key. An empty or null token sends no header, and any
                // default Authorization value is then kept as it is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the exception factory runs, so a non-throwing factory
            // still leaves the real code in the returned ApiResponse. The cast turns the enum into
            // its numeric HTTP value, for example 200 for OK.
            int statusCode = (int) response.StatusCode;

            // Failure handling rests entirely on the factory. If it returns null for an error
            // status, the method returns normally with that status and no data.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a factory tell the calls apart. Changing it
                // alters what the factory sees.
                Exception exception = ExceptionFactory("DeleteStaffLeaveById", response);
                if (exception != null) throw exception;
            }

            // DELETE carries no body to read, so Data is always null. Callers must look at the
            // status code and headers for the outcome. ToDictionary throws if the response repeats
            // a header name, because the keys must be unique.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The  DELETE operation is used to delete an existing resource by identifier. If the DELETE succeeds, the response will be 200 OK.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffLeaveByIdAsync(string id, string ifMatch = null)
        {
             // The awaited response is thrown away, the same as in the blocking
             // DeleteStaffLeaveById.
             await DeleteStaffLeaveByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The  DELETE operation is used to delete an existing resource by identifier. If the DELETE succeeds, the response will be 200 OK.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStaffLeaveByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->DeleteStaffLeaveById");

            // This matches the path of the blocking delete. Both forms must stay in step.
            var path_ = "/ralvobex/staffLeaves/{id}";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization, the same as in the blocking
                // form.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffLeaveById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for DELETE, and repeated header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The Deletes resource is used to support performing a \&quot;full pagination\&quot; of the \&quot;deleted\&quot; sub-collection resource items in a dependency-free order  that can then be used to resynchronize a set of resource data used by a client application. The results are also limited  to only the \&quot;current\&quot; resource state (i.e., the most recent DELETE of a resource with a specific identifier).  When the client needs to perform a full pagination of resources (i.e., iterating through all available pages of data), the API host will perform a point-in-time snapshot of the relevant data, the first time a resource is requested. The snapshot provides a consistent set of pages (i.e. results) for synchronization, without returning resource items changed after the snapshot is taken. Concurrent GETs for the same resource type, using the same paging parameters,  will result in using a saved snapshot, unless the client explicitly requests a new snapshot. In order to request a new snapshot with the latest changes, the client simply needs to pass the Use-Snapshot header with a \&quot;false\&quot; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffLeaveDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffLeaveDelete> DeletesStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the Total-Count header requested through totalCount is
             // lost on this path. Use the WithHttpInfo form to read it.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>> response = DeletesStaffLeavesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return response.Data;
        }

        /// <summary>
        /// The Deletes resource is used to support performing a \&quot;full pagination\&quot; of the \&quot;deleted\&quot; sub-collection resource items in a dependency-free order  that can then be used to resynchronize a set of resource data used by a client application. The results are also limited  to only the \&quot;current\&quot; resource state (i.e., the most recent DELETE of a resource with a specific identifier).  When the client needs to perform a full pagination of resources (i.e., iterating through all available pages of data), the API host will perform a point-in-time snapshot of the relevant data, the first time a resource is requested. The snapshot provides a consistent set of pages (i.e. results) for synchronization, without returning resource items changed after the snapshot is taken. Concurrent GETs for the same resource type, using the same paging parameters,  will result in using a saved snapshot, unless the client explicitly requests a new snapshot. In order to request a new snapshot with the latest changes, the client simply needs to pass the Use-Snapshot header with a \&quot;false\&quot; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffLeaveDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>> DeletesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // This feed lists deletions since a change version. Paging uses offset and limit, with
            // no page token.
            var path_ = "/ralvobex/staffLeaves/deletes";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each nullable value is sent only when set. An omitted offset or limit leaves the
            // server default in force. ParameterToKeyValuePairs is given an empty collection
            // format because every value here is a single scalar.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change-version window. Passing the
            // last maximum seen as the next minimum continues a sync. For example, after a pass up
            // to 500, the next pass asks for 501 and above. Whether the bounds are inclusive is
            // decided by the server.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // When true, the server adds a Total-Count header. It reaches the caller only through
            // the headers of the ApiResponse.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header, not a query value, and only when set. Leaving it
            // null keeps the server's own default.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read before the factory runs so a non-throwing factory still reports the
            // real code.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // The body is deserialised only after the factory has passed the response. An empty
            // body gives whatever Deserialize returns for a list, which may be null.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffLeaveDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffLeaveDelete>)));
            
        }

        /// <summary>
        /// The Deletes resource is used to support performing a \&quot;full pagination\&quot; of the \&quot;deleted\&quot; sub-collection resource items in a dependency-free order  that can then be used to resynchronize a set of resource data used by a client application. The results are also limited  to only the \&quot;current\&quot; resource state (i.e., the most recent DELETE of a resource with a specific identifier).  When the client needs to perform a full pagination of resources (i.e., iterating through all available pages of data), the API host will perform a point-in-time snapshot of the relevant data, the first time a resource is requested. The snapshot provides a consistent set of pages (i.e. results) for synchronization, without returning resource items changed after the snapshot is taken. Concurrent GETs for the same resource type, using the same paging parameters,  will result in using a saved snapshot, unless the client explicitly requests a new snapshot. In order to request a new snapshot with the latest changes, the client simply needs to pass the Use-Snapshot header with a \&quot;false\&quot; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffLeaveDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveDelete>> DeletesStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // As in the blocking form, headers such as Total-Count are discarded.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>> response = await DeletesStaffLeavesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return response.Data;

        }

        /// <summary>
        /// The Deletes resource is used to support performing a \&quot;full pagination\&quot; of the \&quot;deleted\&quot; sub-collection resource items in a dependency-free order  that can then be used to resynchronize a set of resource data used by a client application. The results are also limited  to only the \&quot;current\&quot; resource state (i.e., the most recent DELETE of a resource with a specific identifier).  When the client needs to perform a full pagination of resources (i.e., iterating through all available pages of data), the API host will perform a point-in-time snapshot of the relevant data, the first time a resource is requested. The snapshot provides a consistent set of pages (i.e. results) for synchronization, without returning resource items changed after the snapshot is taken. Concurrent GETs for the same resource type, using the same paging parameters,  will result in using a saved snapshot, unless the client explicitly requests a new snapshot. In order to request a new snapshot with the latest changes, the client simply needs to pass the Use-Snapshot header with a \&quot;false\&quot; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffLeaveDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>>> DeletesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The same path and parameters as the blocking deletes feed.
            var path_ = "/ralvobex/staffLeaves/deletes";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only parameters that are set are sent, the same as in the blocking form.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is a header parameter, the same as in the blocking form.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // Deserialisation happens only after the factory lets the response through.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffLeaveDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffLeaveDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffLeaveDelete>)));
            
        }

        /// <summary>
        /// Retrieves resources. The GET operation is used to retrieve resources by identifier or retrieve a collection of resources based on query parameters. The response body is either a single resource item (by id) or an array of resource items (collection).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded string containing similar requests elements(paging appart)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results(optional).</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>List&lt;RalvoBexStaffLeave&gt;</returns>
        public List<RalvoBexStaffLeave> GetStaffLeaves(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
             // Only the list is returned. Paging headers such as Total-Count are reachable only
             // through GetStaffLeavesWithHttpInfo.
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffLeave>> response = GetStaffLeavesWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, staffLeaveEventCategoryDescriptor, beginDate, staffUniqueId, endDate, id, reason, substituteAssigned, useSnapshot);
             return response.Data;
        }

        /// <summary>
        /// Retrieves resources. The GET operation is used to retrieve resources by identifier or retrieve a collection of resources based on query parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded string containing similar requests elements(paging appart)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results(optional).</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffLeave&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffLeave>> GetStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
            // The collection path has no {id}, so id below is a query filter, not a path segment.
            var path_ = "/ralvobex/staffLeaves";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Two paging schemes are exposed, offset with limit and pageToken with pageSize. The
            // code sends whichever are set and does not stop a caller from mixing them. Any rule
            // on combining them belongs to the server.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is passed through unchanged as an opaque value from the server.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (staffLeaveEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffLeaveEventCategoryDescriptor", staffLeaveEventCategoryDescriptor)); // query parameter
            // Dates are turned into text by ParameterToKeyValuePairs, which uses the API client's
            // formatting. Changing that formatting changes what the server receives.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id filters the collection. The result is still a list, which may be empty, and
            // is never a single item.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (reason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reason", reason)); // query parameter
            // For a bool, only a non-null value is sent, so false is still sent as an explicit
            // filter.
            if (substituteAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "substituteAssigned", substituteAssigned)); // query parameter
            // Use-Snapshot is set as a header like in the other reads.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // The response is always deserialised as a list, whatever filters were used.
            return new ApiResponse<List<RalvoBexStaffLeave>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffLeave>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffLeave>)));
            
        }

        /// <summary>
        /// Retrieves resources asynchronously. The GET operation is used to retrieve a collection of resources based on query parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded string containing similar requests elements(paging appart)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results(optional).</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of List&lt;RalvoBexStaffLeave&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffLeave>> GetStaffLeavesAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
             // Only Data is returned, and the headers are dropped.
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffLeave>> response = await GetStaffLeavesAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, staffLeaveEventCategoryDescriptor, beginDate, staffUniqueId, endDate, id, reason, substituteAssigned, useSnapshot);
             return response.Data;

        }

        /// <summary>
        /// Retrieves resources asynchronously. The GET operation is used to retrieve a collection of resources based on query parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded string containing similar requests elements(paging appart)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results(optional).</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffLeave&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStaffLeave>>> GetStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
            // The same collection path as the blocking form. Id here is a query filter.
            var path_ = "/ralvobex/staffLeaves";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Unset values are left out, the same as in the blocking form.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The page token is sent unchanged.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (staffLeaveEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffLeaveEventCategoryDescriptor", staffLeaveEventCategoryDescriptor)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (reason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reason", reason)); // query parameter
            if (substituteAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "substituteAssigned", substituteAssigned)); // query parameter
            // This is a header parameter, the same as in the blocking form.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // The response is always read as a list.
            return new ApiResponse<List<RalvoBexStaffLeave>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffLeave>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffLeave>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>RalvoBexStaffLeave</returns>
        public RalvoBexStaffLeave GetStaffLeavesById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // On a not-modified reply to ifNoneMatch, Data holds whatever Deserialize gives for
             // an empty body, unless the configured factory throws first.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffLeave> response = GetStaffLeavesByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return response.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>ApiResponse of RalvoBexStaffLeave</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffLeave> GetStaffLeavesByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->GetStaffLeavesById");

            // Id fills {id} in the path, unlike the id query filter in GetStaffLeaves.
            var path_ = "/ralvobex/staffLeaves/{id}";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A previous ETag lets the server skip resending an unchanged resource. The resulting
            // status must be read from the ApiResponse.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // This sets Use-Snapshot as a header when given.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured first so the caller can tell a not-modified reply from a full
            // one.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeavesById", response);
                if (exception != null) throw exception;
            }

            // This is deserialised as one item, not a list.
            return new ApiResponse<RalvoBexStaffLeave>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffLeave) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffLeave)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of RalvoBexStaffLeave</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffLeave> GetStaffLeavesByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the ETag header cannot be read on this path.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffLeave> response = await GetStaffLeavesByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return response.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffLeave)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStaffLeave>> GetStaffLeavesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->GetStaffLeavesById");

            // This is the same by-id path as the blocking form.
            var path_ = "/ralvobex/staffLeaves/{id}";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is a conditional GET using the earlier ETag, the same as in the blocking form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeavesById", response);
                if (exception != null) throw exception;
            }

            // The result is a single resource.
            return new ApiResponse<RalvoBexStaffLeave>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffLeave) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffLeave)));
            
        }

        /// <summary>
        /// Retrieves partition information for the matching resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetStaffLeavesPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
             // Only the deserialised partition information is returned.
             MelbeLix.Sdk.Client.ApiResponse<InlineResponse200> response = GetStaffLeavesPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, staffLeaveEventCategoryDescriptor, beginDate, staffUniqueId, endDate, id, reason, substituteAssigned, useSnapshot);
             return response.Data;
        }

        /// <summary>
        /// Retrieves partition information for the matching resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public MelbeLix.Sdk.Client.ApiResponse<InlineResponse200> GetStaffLeavesPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
            // This takes the same filters as GetStaffLeaves but no paging. It asks the server to
            // split the matching set.
            var path_ = "/ralvobex/staffLeaves/partitions";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number is how many partitions to ask for. When it is null, the server picks.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (staffLeaveEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffLeaveEventCategoryDescriptor", staffLeaveEventCategoryDescriptor)); // query parameter
            // Dates are formatted by the API client, the same as in the collection query.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (reason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reason", reason)); // query parameter
            if (substituteAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "substituteAssigned", substituteAssigned)); // query parameter
            // This sets Use-Snapshot as a header when given.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeavesPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is read as InlineResponse200, and its shape is defined elsewhere.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves partition information for the matching resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStaffLeavesPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             MelbeLix.Sdk.Client.ApiResponse<InlineResponse200> response = await GetStaffLeavesPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, staffLeaveEventCategoryDescriptor, beginDate, staffUniqueId, endDate, id, reason, substituteAssigned, useSnapshot);
             return response.Data;

        }

        /// <summary>
        /// Retrieves partition information for the matching resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions requested. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="staffLeaveEventCategoryDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="reason"> (optional)</param>
        /// <param name="substituteAssigned"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>> GetStaffLeavesPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffLeaveEventCategoryDescriptor = null, DateTime? beginDate = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, string reason = null, bool? substituteAssigned = null, bool? useSnapshot = null)
        {
            // This is the same partition path as the blocking form.
            var path_ = "/ralvobex/staffLeaves/partitions";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Unset values are left out.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (staffLeaveEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffLeaveEventCategoryDescriptor", staffLeaveEventCategoryDescriptor)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (reason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reason", reason)); // query parameter
            if (substituteAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "substituteAssigned", substituteAssigned)); // query parameter
            // This sets the header only when set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffLeavesPartitions", response);
                if (exception != null) throw exception;
            }

            // The response is read as InlineResponse200.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves the key changes of resources, for use in synchronization.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffLeaveKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffLeaveKeyChange> KeyChangesStaffLeaves(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only the list is returned, and Total-Count is lost here.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> response = KeyChangesStaffLeavesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return response.Data;
        }

        /// <summary>
        /// Retrieves the key changes of resources, for use in synchronization.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffLeaveKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> KeyChangesStaffLeavesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // This feed lists key changes. It pages like the deletes feed, with offset, limit and
            // a change-version window.
            var path_ = "/ralvobex/staffLeaves/keyChanges";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only parameters that are set are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The same change-version window rule applies as in the deletes feed.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is read before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // The body is deserialised as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffLeaveKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffLeaveKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves the key changes of resources, for use in synchronization.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffLeaveKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> KeyChangesStaffLeavesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>> response = await KeyChangesStaffLeavesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return response.Data;

        }

        /// <summary>
        /// Retrieves the key changes of resources, for use in synchronization.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response(optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (false by default).</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffLeaveKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>>> KeyChangesStaffLeavesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // This is the same key-change path as the blocking form.
            var path_ = "/ralvobex/staffLeaves/keyChanges";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Unset values are left out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This sets the header only when set.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffLeaves", response);
                if (exception != null) throw exception;
            }

            // The body is deserialised as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffLeaveKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffLeaveKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffLeaveKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStaffLeaveWithHttpInfo(RalvoBexStaffLeave staffLeave)
        {
            // verify the required parameter 'staffLeave' is set
            if (staffLeave == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffLeave' when calling StaffLeavesApi->PostStaffLeave");

            // POST goes to the collection path, with no id. The server matches on the natural key
            // inside the body to decide between create and update.
            var path_ = "/ralvobex/staffLeaves";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The body is serialised here, after the headers are built, so the Content-Type chosen
            // above travels with it. Serialize runs only for non-null, non-array objects. The null
            // case never reaches this point because the required-parameter check above has already
            // thrown.
            if (staffLeave != null && staffLeave.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffLeave); // http body (model) parameter
            }
            else
            {
                postBody = staffLeave; // byte array
            }

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The outcome shows only in the status and headers, since Data is null below.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the operation name given to the factory.
                Exception exception = ExceptionFactory("PostStaffLeave", response);
                if (exception != null) throw exception;
            }

            // No body is read back. The status and headers, such as any ETag or location, are the
            // only result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffLeaveAsync(RalvoBexStaffLeave staffLeave)
        {
             // The ApiResponse is thrown away.
             await PostStaffLeaveAsyncWithHttpInfo(staffLeave);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStaffLeaveAsyncWithHttpInfo(RalvoBexStaffLeave staffLeave)
        {
            // verify the required parameter 'staffLeave' is set
            if (staffLeave == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffLeave' when calling StaffLeavesApi->PostStaffLeave");

            // This is the same collection path as the blocking POST.
            var path_ = "/ralvobex/staffLeaves";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the blocking form, this turns the model into the JSON body. Keep this branch
            // identical to the blocking form so both send the same payload.
            if (staffLeave != null && staffLeave.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffLeave); // http body (model) parameter
            }
            else
            {
                postBody = staffLeave; // byte array
            }

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffLeave", response);
                if (exception != null) throw exception;
            }

            // Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStaffLeaveWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->PutStaffLeave");
            // verify the required parameter 'staffLeave' is set
            if (staffLeave == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffLeave' when calling StaffLeavesApi->PutStaffLeave");

            // Both id and the body are required and are checked above before anything is built.
            var path_ = "/ralvobex/staffLeaves/{id}";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the resource's current ETag. Without it,
            // the update is applied unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The id goes into the path and the model goes into the body. The server gets both
            // separately, and the code does not check that they agree.
            if (staffLeave != null && staffLeave.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffLeave); // http body (model) parameter
            }
            else
            {
                postBody = staffLeave; // byte array
            }

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the operation name given to the factory.
                Exception exception = ExceptionFactory("PutStaffLeave", response);
                if (exception != null) throw exception;
            }

            // Data is always null, so the outcome is read from the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffLeaveAsync(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null)
        {
             // The ApiResponse is thrown away.
             await PutStaffLeaveAsyncWithHttpInfo(id, staffLeave, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. The PUT operation is used to update a resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffLeave">The JSON representation of the \&quot;staffLeave\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStaffLeaveAsyncWithHttpInfo(string id, RalvoBexStaffLeave staffLeave, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffLeavesApi->PutStaffLeave");
            // verify the required parameter 'staffLeave' is set
            if (staffLeave == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'staffLeave' when calling StaffLeavesApi->PutStaffLeave");

            // This is the same by-id path as the blocking PUT.
            var path_ = "/ralvobex/staffLeaves/{id}";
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is a conditional update, the same as in the blocking form.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // This builds the same body as the blocking PUT. The id in the path and the resource
            // in the body are both required, and neither is checked against the other here.
            if (staffLeave != null && staffLeave.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(staffLeave); // http body (model) parameter
            }
            else
            {
                postBody = staffLeave; // byte array
            }

            // authentication (OAuth2) required
            // accesstoken required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffLeave", response);
                if (exception != null) throw exception;
            }

            // Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
    }
}
