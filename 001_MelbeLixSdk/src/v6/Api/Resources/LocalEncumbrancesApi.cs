using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mime;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LocalEncumbrancesApi : ILocalEncumbrancesApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that never returns an exception. Both constructors replace it, so
        /// this value only holds until a constructor body runs.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalEncumbrancesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public LocalEncumbrancesApi(String basePath)
        {
            // Builds a fresh Configuration that this instance alone holds, unlike the
            // parameterless constructor, which shares Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // Without the default factory, non-success responses would come back as ordinary
            // ApiResponse values instead of raising exceptions.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalEncumbrancesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public LocalEncumbrancesApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null or omitted argument falls back to the shared Configuration.Default. Changes
            // made through this instance's Configuration then reach every other caller using that
            // default.
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Set after Configuration so that both constructors end in the same error-handling
            // state.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient rather than from a stored field. It reflects
            // whatever ApiClient the Configuration currently holds, and throws if ApiClient or its
            // RestClient is null.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionFactory used for custom exception making.
        /// 
        /// Code should always call the ExceptionFactory with a valid name and response, even
        /// when no custom factory method is used.
        ///
        /// ExceptionFactory will return null when not assigned, which is the expected behavior 
        /// when an exception should not be thrown.
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            // Every request method reads this property, so a multicast delegate fails each call at
            // this point, after the HTTP request has already been sent.
            get
            {
                // A multicast delegate would return only its last target's result and drop
                // exceptions from the others, so combined delegates are refused.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assigning null is accepted. The request methods then skip error mapping and return
            // every response, whatever its status, as an ApiResponse.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is a live view of Configuration.DefaultHeader, so
            // later changes to the configuration still show through it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the Configuration, so every API object sharing that Configuration sends
            // this header, including the shared default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// The Delete method is used to delete an existing resource item.
        ///
        /// This method returns without errors upon successful deletion of the identified resource item and a
        /// 404 - Not Found error response if the specified resource does not exist.
        ///
        /// When deleting a resource, clients are required to use optimistic concurency to assure that
        /// the resource being deleted is the same version as the resource that the client application intended to delete.
        /// If the server detects a version conflict, a 412 - Precondition Failed response is returned.
        ///
        /// See the API's &amp;amp;amp;amp;amp;amp;amp;amp;quot;Optimistic Concurrency&amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns></returns>
        public void DeleteLocalEncumbranceById(string id, string ifMatch = null)
        {
             // Discards the status and headers. Failures reach the caller only as exceptions from
             // ExceptionFactory.
             DeleteLocalEncumbranceByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The Delete method is used to delete an existing resource item.
        ///
        /// This method returns without errors upon successful deletion of the identified resource item and a
        /// 404 - Not Found error response if the specified resource does not exist.
        ///
        /// When deleting a resource, clients are required to use optimistic concurency to assure that
        /// the resource being deleted is the same version as the resource that the client application intended to delete.
        /// If the server detects a version conflict, a 412 - Precondition Failed response is returned.
        ///
        /// See the API's &amp;amp;amp;amp;amp;amp;amp;amp;quot;Optimistic Concurrency&amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLocalEncumbranceByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->DeleteLocalEncumbranceById");

            // The "{id}" placeholder is filled from pathParams by ApiClient.CallApi. The key added
            // below must stay spelled "id".
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Stays empty for DELETE because id travels in the path and ifMatch in a header.
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers so that per-call additions do not leak into
            // the shared Configuration. Because Add is used for Accept and If-Match below, a
            // default header with either name makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file parameters are never filled here. They are passed only because CallApi
            // requires them.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE sends no body, so this stays null.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Computed for every call even without a body, because CallApi takes the content type
            // as a required argument.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // SelectHeaderAccept may return null, in which case no Accept header is sent and the
            // server picks the format.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null test always passes here, since null id was rejected above.
            // ParameterToString turns the id into its path text.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without If-Match the server cannot check the version. With it, a stale ETag is
            // expected to produce 412 instead of a delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The indexer is used instead of Add, so a token overwrites any Authorization entry
            // copied from the default headers rather than throwing. An empty or null token sends
            // whatever the defaults held.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read before the factory runs so the same value goes into the returned ApiResponse. A
            // transport failure with no HTTP reply yields 0 here.
            int statusCode = (int) response.StatusCode;

            // The property getter runs twice in this block, and each read repeats the multicast
            // check.
            if (ExceptionFactory != null)
            {
                // The name passed must match this operation's name. Custom factories can use it to
                // tell operations apart.
                Exception exception = ExceptionFactory("DeleteLocalEncumbranceById", response);
                // Only a non-null result stops the call. A factory returning null lets error
                // statuses fall through as normal return values.
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. The value is null because DELETE has no payload to deserialize.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The Delete method is used to delete an existing resource item.
        ///
        /// This method returns without errors upon successful deletion of the identified resource item and a
        /// 404 - Not Found error response if the specified resource does not exist.
        ///
        /// When deleting a resource, clients are required to use optimistic concurency to assure that
        /// the resource being deleted is the same version as the resource that the client application intended to delete.
        /// If the server detects a version conflict, a 412 - Precondition Failed response is returned.
        ///
        /// See the API's &amp;amp;amp;amp;amp;amp;amp;amp;quot;Optimistic Concurrency&amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteLocalEncumbranceByIdAsync(string id, string ifMatch = null)
        {
             // Awaited so exceptions from the factory surface in this task, not in a detached one.
             await DeleteLocalEncumbranceByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// The Delete method is used to delete an existing resource item.
        ///
        /// This method returns without errors upon successful deletion of the identified resource item and a
        /// 404 - Not Found error response if the specified resource does not exist.
        ///
        /// When deleting a resource, clients are required to use optimistic concurency to assure that
        /// the resource being deleted is the same version as the resource that the client application intended to delete.
        /// If the server detects a version conflict, a 412 - Precondition Failed response is returned.
        ///
        /// See the API's &amp;amp;amp;amp;amp;amp;amp;amp;quot;Optimistic Concurrency&amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLocalEncumbranceByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->DeleteLocalEncumbranceById");

            // Same path template as the synchronous delete. Keep both in step.
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors DeleteLocalEncumbranceByIdWithHttpInfo step for step. Only the
            // awaited CallApiAsync differs.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers, for the same reasons as in the synchronous
            // version: no leaks into Configuration, and Add throws on a duplicate Accept or
            // If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added, since null id was rejected at the top.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Supplying the ETag lets the server refuse the delete with 412 when the record has
            // changed since it was read.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The indexer overwrites any default Authorization value, and an empty token leaves
            // the defaults as they are.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 when no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // A null factory means the response is returned whatever its status.
            if (ExceptionFactory != null)
            {
                // The operation name is shared with the synchronous variant so factories treat
                // both alike.
                Exception exception = ExceptionFactory("DeleteLocalEncumbranceById", response);
                // A null result lets error statuses through as normal return values.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw. The data is always null for DELETE.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The Deletes method is used to retrieve deleted resource identifying information for resources updated in the API.
        ///
        /// The return payload is a collection of deleted resource identifiers and a non-unique change version. The change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the Deletes method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the Deletes controller is to provide &amp;quot;notification only&amp;quot; of modified
        /// resources; the client application is then responsible for updating its own dataset with any needed modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEncumbranceDelete&gt;</returns>
        public List<TrackedChangesRalvoBexLocalEncumbranceDelete> DeletesLocalEncumbrances(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // .Data is the deserialized list. Paging headers such as Total-Count are lost here.
            // Use the WithHttpInfo variant to read them.
            return DeletesLocalEncumbrancesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The Deletes method is used to retrieve deleted resource identifying information for resources updated in the API.
        ///
        /// The return payload is a collection of deleted resource identifiers and a non-unique change version. The change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the Deletes method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the Deletes controller is to provide &amp;quot;notification only&amp;quot; of modified
        /// resources; the client application is then responsible for updating its own dataset with any needed modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEncumbranceDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceDelete>> DeletesLocalEncumbrancesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/localEncumbrances/deletes";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Each supplied filter adds its own entries. Omitted (null) filters send nothing, and
            // the server applies its own defaults.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add on Accept or Snapshot-Identifier throws
            // if the defaults already hold that name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApi even though GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The empty first argument selects plain "name=value" formatting. These are scalars,
            // so each call adds at most one pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive. Pass the last maxChangeVersion already processed, for
            // example 1500, to resume at 1501.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive, so the next window can start from this same value as
            // its exclusive minimum without skipping or repeating versions.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly as "totalCount=false". Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, not a query value, so that successive pages read the same
            // snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overrides any default Authorization value, and an empty token leaves the
            // defaults in place.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 if no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // With a null factory the list is deserialized whatever the status, and it may be null
            // for an error body.
            if (ExceptionFactory != null)
            {
                // This name identifies the operation to custom factories. The async variant uses
                // the same name.
                Exception exception = ExceptionFactory("DeletesLocalEncumbrances", response);
                // Only a non-null result from the factory aborts the call.
                if (exception != null) throw exception;
            }

            // The headers are kept so callers can read Total-Count. Duplicate header names make
            // ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEncumbranceDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEncumbranceDelete>)));
            
        }

        /// <summary>
        /// The Deletes method is used to retrieve deleted resource identifying information for resources updated in the API.
        ///
        /// The return payload is a collection of deleted resource identifiers and a non-unique change version. The change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the Deletes method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the Deletes controller is to provide &amp;quot;notification only&amp;quot; of modified
        /// resources; the client application is then responsible for updating its own dataset with any needed modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEncumbranceDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEncumbranceDelete>> DeletesLocalEncumbrancesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaited so that factory exceptions surface through this task.
             var localVarResponse = await DeletesLocalEncumbrancesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the list is returned. Headers such as Total-Count need the WithHttpInfo
             // variant.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The Deletes method is used to retrieve deleted resource identifying information for resources updated in the API.
        ///
        /// The return payload is a collection of deleted resource identifiers and a non-unique change version. The change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the Deletes method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the Deletes controller is to provide &amp;quot;notification only&amp;quot; of modified
        /// resources; the client application is then responsible for updating its own dataset with any needed modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEncumbranceDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceDelete>>> DeletesLocalEncumbrancesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same fixed path as the synchronous deletes call. Keep both in step.
            var path = "/ralvobex/localEncumbrances/deletes";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors DeletesLocalEncumbrancesWithHttpInfo. Only the awaited
            // CallApiAsync differs.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null offset means the server skips no rows.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive. Resume from the last processed maxChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive, so it becomes the next window's exclusive minimum.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Keeps paged reads on a single snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 when no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks entirely.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("DeletesLocalEncumbrances", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEncumbranceDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEncumbranceDelete>)));
            
        }

        /// <summary>
        /// The Get method retrieves a collection of resources using criteria specified through query parameters.
        ///
        /// The description of each parameter indicates whether the value of the parameter is used for exact matching (example:
        /// \&amp;amp;#x27;firstName\&amp;amp;#x27; in the example above would be interpreted in an exact search) or for a ranged search
        /// (examples: &amp;quot;totalCount&amp;quot;, &amp;quot;createDate&amp;quot;, and &amp;quot;personId&amp;quot; as the value &amp;quot;loginId&amp;quot; is unsupported in query parameters, and &amp;quot;sex&amp;quot; is a
        /// descriptor and is not included as an allowable search criteria).
        /// Ranged searches are accomplished by passing specially formatted strings.
        ///
        /// For a demonstration of searching:
        /// * All results greater than a specified integer value (for example: totalCount), pass a string such as
        /// &amp;quot;1000+&amp;quot;.
        /// * For all results with values containing a specified string, pass the % wildcard in the query string. (Useful when
        /// it is desirable to search for all resources with values in a range: example: &amp;quot;A%&amp;quot; for all names starting with A.)
        ///
        /// Pagination uses offset and limit parameters.
        /// * If an offset is not specified, it is assumed to be 0 (zero), meaning no rows (or resources) will be skipped.
        /// * If a limit is not specified, it is assumed to be 25 records.
        ///
        /// See the &amp;quot;Successful Response&amp;quot; section below for details about how to use paging results to retrieve paged data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="asOfDate">The date as of which this encumbrance related to an account is assessed. (optional)</param>
        /// <param name="accountIdentifier">A unique numeric identifier assigned to an account. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="financialCollectionDescriptor">The collection (or sub-account) name that accounts for this encumbrance. (optional)</param>
        /// <param name="amount">The amount of the local encumbrance. (optional)</param>
        /// <param name="id">The system-generated resource identifier for the resource. This value is deprecated. Use token values for paging requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>List&lt;RalvoBexLocalEncumbrance&gt;</returns>
        public List<RalvoBexLocalEncumbrance> GetLocalEncumbrances(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null)
        {
            // Returns only the list. The Total-Count header is available only through
            // GetLocalEncumbrancesWithHttpInfo.
            return GetLocalEncumbrancesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, financialCollectionDescriptor, amount, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The Get method retrieves a collection of resources using criteria specified through query parameters.
        ///
        /// The description of each parameter indicates whether the value of the parameter is used for exact matching (example:
        /// \&amp;#x27;firstName\&amp;#x27; in the example above would be interpreted in an exact search) or for a ranged search
        /// (examples: &amp;quot;totalCount&amp;quot;, &amp;quot;createDate&amp;quot;, and &amp;quot;personId&amp;quot; as the value &amp;quot;loginId&amp;quot; is unsupported in query parameters, and &amp;quot;sex&amp;quot;
        /// is a descriptor and is not included as an allowable search criteria).
        /// Ranged searches are accomplished by passing specially formatted strings.
        ///
        /// For a demonstration of searching:
        /// * All results greater than a specified integer value (for example: totalCount), pass a string such as
        /// &amp;quot;1000+&amp;quot;.
        /// * For all results with values containing a specified string, pass the % wildcard in the query string. (Useful when
        /// it is desirable to search for all resources with values in a range: example: &amp;quot;A%&amp;quot; for all names starting with A.)
        ///
        /// Pagination uses offset and limit parameters.
        /// * If an offset is not specified, it is assumed to be 0 (zero), meaning no rows (or resources) will be skipped.
        /// * If a limit is not specified, it is assumed to be 25 records.
        ///
        /// See the &amp;quot;Successful Response&amp;quot; section below for details about how to use paging results to retrieve paged data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="asOfDate">The date as of which this encumbrance related to an account is assessed. (optional)</param>
        /// <param name="accountIdentifier">A unique numeric identifier assigned to an account. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="financialCollectionDescriptor">The collection (or sub-account) name that accounts for this encumbrance. (optional)</param>
        /// <param name="amount">The amount of the local encumbrance. (optional)</param>
        /// <param name="id">The system-generated resource identifier for the resource. This value is deprecated. Use token values for paging requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocalEncumbrance&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLocalEncumbrance>> GetLocalEncumbrancesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path. The single-record read uses the "{id}" form instead.
            var path = "/ralvobex/localEncumbrances";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Every non-null filter becomes one query pair. Null filters are omitted and do not
            // narrow the results.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApi even though GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Offset and limit page through the results. For example, offset 50 with limit 25
            // returns items 51 to 75.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A DateTime is converted to text by ParameterToKeyValuePairs, so the format the
            // server sees is decided there.
            if (asOfDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "asOfDate", asOfDate)); // query parameter
            // Matched as text. Any range or wildcard syntax is passed through unchanged.
            if (accountIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "accountIdentifier", accountIdentifier)); // query parameter
            // Omitted when null, so no education organization filter is applied.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Omitted when null, so no fiscal year filter is applied.
            if (fiscalYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "fiscalYear", fiscalYear)); // query parameter
            // Matched as text against the descriptor value.
            if (financialCollectionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "financialCollectionDescriptor", financialCollectionDescriptor)); // query parameter
            // A double's text form comes from ParameterToKeyValuePairs, so exact equality matching
            // depends on that formatting.
            if (amount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "amount", amount)); // query parameter
            // Sent as a query filter on the collection path, unlike the "{id}" path used by
            // GetLocalEncumbrancesById.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Keeps paged reads on one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value, and an empty token leaves
            // the defaults.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 if no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks entirely.
            if (ExceptionFactory != null)
            {
                // This name is passed to custom factories. The async variant uses the same name.
                Exception exception = ExceptionFactory("GetLocalEncumbrances", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<RalvoBexLocalEncumbrance>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEncumbrance>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEncumbrance>)));
            
        }

        /// <summary>
        /// The Get method retrieves a collection of resources using criteria specified through query parameters.
        ///
        /// The description of each parameter indicates whether the value of the parameter is used for exact matching (example:
        /// \&amp;#x27;firstName\&amp;#x27; in the example above would be interpreted in an exact search) or for a ranged search (examples:
        /// &amp;quot;totalCount&amp;quot;, &amp;quot;createDate&amp;quot;, and &amp;quot;personId&amp;quot; as the value &amp;quot;loginId&amp;quot; is unsupported in query parameters, and &amp;quot;sex&amp;quot; is a
        /// descriptor and is not included as an allowable search criteria).
        /// Ranged searches are accomplished by passing specially formatted strings.
        ///
        /// For a demonstration of searching:
        /// * All results greater than a specified integer value (for example: totalCount), pass a string such as
        /// &amp;quot;1000+&amp;quot;.
        /// * For all results with values containing a specified string, pass the % wildcard in the query string. (Useful when
        /// it is desirable to search for all resources with values in a range: example: &amp;quot;A%&amp;quot; for all names starting with A.)
        ///
        /// Pagination uses offset and limit parameters.
        /// * If an offset is not specified, it is assumed to be 0 (zero), meaning no rows (or resources) will be skipped.
        /// * If a limit is not specified, it is assumed to be 25 records.
        ///
        /// See the &amp;quot;Successful Response&amp;quot; section below for details about how to use paging results to retrieve paged data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="asOfDate">The date as of which this encumbrance related to an account is assessed. (optional)</param>
        /// <param name="accountIdentifier">A unique numeric identifier assigned to an account. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="financialCollectionDescriptor">The collection (or sub-account) name that accounts for this encumbrance. (optional)</param>
        /// <param name="amount">The amount of the local encumbrance. (optional)</param>
        /// <param name="id">The system-generated resource identifier for the resource. This value is deprecated. Use token values for paging requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocalEncumbrance&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexLocalEncumbrance>> GetLocalEncumbrancesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null)
        {
             // Awaited so that factory exceptions surface through this task.
             var localVarResponse = await GetLocalEncumbrancesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId, fiscalYear, financialCollectionDescriptor, amount, id, snapshotIdentifier);
             // Only the list is returned, so headers are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The Get method retrieves a collection of resources using criteria specified through query parameters.
        ///
        /// The description of each parameter indicates whether the value of the parameter is used for exact matching (example:
        /// \&amp;#x27;firstName\&amp;#x27; in the example above would be interpreted in an exact search) or for a ranged search (examples:
        /// &amp;quot;totalCount&amp;quot;, &amp;quot;createDate&amp;quot;, and &amp;quot;personId&amp;quot; as the value &amp;quot;loginId&amp;quot; is unsupported in query parameters, and &amp;quot;sex&amp;quot; is a
        /// descriptor and is not included as an allowable search criteria).
        /// Ranged searches are accomplished by passing specially formatted strings.
        ///
        /// For a demonstration of searching:
        /// * All results greater than a specified integer value (for example: totalCount), pass a string such as
        /// &amp;quot;1000+&amp;quot;.
        /// * For all results with values containing a specified string, pass the % wildcard in the query string. (Useful when
        /// it is desirable to search for all resources with values in a range: example: &amp;quot;A%&amp;quot; for all names starting with A.)
        ///
        /// Pagination uses offset and limit parameters.
        /// * If an offset is not specified, it is assumed to be 0 (zero), meaning no rows (or resources) will be skipped.
        /// * If a limit is not specified, it is assumed to be 25 records.
        ///
        /// See the &amp;quot;Successful Response&amp;quot; section below for details about how to use paging results to retrieve paged data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="asOfDate">The date as of which this encumbrance related to an account is assessed. (optional)</param>
        /// <param name="accountIdentifier">A unique numeric identifier assigned to an account. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The identifier assigned to a school year. (optional)</param>
        /// <param name="financialCollectionDescriptor">The collection (or sub-account) name that accounts for this encumbrance. (optional)</param>
        /// <param name="amount">The amount of the local encumbrance. (optional)</param>
        /// <param name="id">The system-generated resource identifier for the resource. This value is deprecated. Use token values for paging requests. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocalEncumbrance&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLocalEncumbrance>>> GetLocalEncumbrancesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null)
        {

            // Same collection path as the synchronous query. Keep both in step.
            var path = "/ralvobex/localEncumbrances";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors GetLocalEncumbrancesWithHttpInfo, and both must add the same
            // filters in the same way.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null offset means no rows are skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The date text is produced by ParameterToKeyValuePairs.
            if (asOfDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "asOfDate", asOfDate)); // query parameter
            // Passed through as text.
            if (accountIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "accountIdentifier", accountIdentifier)); // query parameter
            // Omitted when null.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Omitted when null.
            if (fiscalYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "fiscalYear", fiscalYear)); // query parameter
            // Passed through as text.
            if (financialCollectionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "financialCollectionDescriptor", financialCollectionDescriptor)); // query parameter
            // Formatting of the double is decided by ParameterToKeyValuePairs.
            if (amount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "amount", amount)); // query parameter
            // A query filter here, not the path parameter.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Keeps paged reads on one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 when no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("GetLocalEncumbrances", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<RalvoBexLocalEncumbrance>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEncumbrance>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEncumbrance>)));
            
        }

        /// <summary>
        /// Using the GET method with an &amp;#x27;id&amp;#x27; parameter value retrieves a specific resource using the resource&amp;quot;s
        /// resource identifier (&amp;#x27;id&amp;#x27;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>RalvoBexLocalEncumbrance</returns>
        public RalvoBexLocalEncumbrance GetLocalEncumbrancesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns only the record. Its ETag header, needed later for If-Match, is available
            // only through the WithHttpInfo variant.
            return GetLocalEncumbrancesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Using the GET method with an &amp;#x27;id&amp;#x27; parameter value retrieves a specific resource using the resource&amp;quot;s
        /// resource identifier (&amp;#x27;id&amp;#x27;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLocalEncumbrance</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalEncumbrance> GetLocalEncumbrancesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->GetLocalEncumbrancesById");

            // "{id}" is filled from pathParams by CallApi, so the key must stay "id".
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Stays empty because id travels in the path and the options travel in headers.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept,
            // If-None-Match or Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApi even though GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added, since null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With a matching ETag the server may answer without a body. The deserialized record
            // can then be null unless the factory throws first.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the record as it was in the given snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value, and an empty token leaves
            // the defaults.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 if no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error bodies reach the deserializer.
            if (ExceptionFactory != null)
            {
                // This name is passed to custom factories. The async variant uses the same name.
                Exception exception = ExceptionFactory("GetLocalEncumbrancesById", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // The headers are kept so the caller can take the ETag for a later If-Match. Duplicate
            // header names make ToDictionary throw.
            return new ApiResponse<RalvoBexLocalEncumbrance>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEncumbrance) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEncumbrance)));
            
        }

        /// <summary>
        /// Using the GET method with an &amp;#x27;id&amp;#x27; parameter value retrieves a specific resource using the resource&amp;quot;s
        /// resource identifier (&amp;#x27;id&amp;#x27;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of RalvoBexLocalEncumbrance</returns>
        public async System.Threading.Tasks.Task<RalvoBexLocalEncumbrance> GetLocalEncumbrancesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaited so that factory exceptions surface through this task.
             var localVarResponse = await GetLocalEncumbrancesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only the record is returned, without its ETag.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Using the GET method with an &amp;#x27;id&amp;#x27; parameter value retrieves a specific resource using the resource&amp;quot;s
        /// resource identifier (&amp;#x27;id&amp;#x27;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalEncumbrance)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalEncumbrance>> GetLocalEncumbrancesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->GetLocalEncumbrancesById");

            // Same templated path as the synchronous read.
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors GetLocalEncumbrancesByIdWithHttpInfo. Only the awaited
            // CallApiAsync differs.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on duplicate names.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added, since null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A matching ETag may produce a bodiless reply and so a null record.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the record as it was in the given snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 when no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;

            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("GetLocalEncumbrancesById", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<RalvoBexLocalEncumbrance>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEncumbrance) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEncumbrance)));
            
        }

        /// <summary>
        /// The KeyChanges method is used to retrieve key changed resource identifying information for resources
        /// updated in the API.
        ///
        /// The return payload is a collection of key changed resource identifiers and a non-unique change version. The
        /// change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the KeyChanges method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the KeyChanges controller is to provide &amp;quot;notification only&amp;quot; of
        /// modified
        /// resources; the client application is then responsible for updating its own dataset with any needed
        /// modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEncumbranceKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexLocalEncumbranceKeyChange> KeyChangesLocalEncumbrances(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the list, so Total-Count is lost.
            return KeyChangesLocalEncumbrancesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The KeyChanges method is used to retrieve key changed resource identifying information for resources
        /// updated in the API.
        ///
        /// The return payload is a collection of key changed resource identifiers and a non-unique change version. The
        /// change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the KeyChanges method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the KeyChanges controller is to provide &amp;quot;notification only&amp;quot; of
        /// modified
        /// resources; the client application is then responsible for updating its own dataset with any needed
        /// modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEncumbranceKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>> KeyChangesLocalEncumbrancesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders.
            var path = "/ralvobex/localEncumbrances/keyChanges";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Omitted filters send nothing.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on duplicate names.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApi even though GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null offset means no rows are skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive. Resume from the last processed version.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Keeps paged reads on one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 if no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // The async variant uses the same name.
                Exception exception = ExceptionFactory("KeyChangesLocalEncumbrances", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>)));
            
        }

        /// <summary>
        /// The KeyChanges method is used to retrieve key changed resource identifying information for resources
        /// updated in the API.
        ///
        /// The return payload is a collection of key changed resource identifiers and a non-unique change version. The
        /// change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the KeyChanges method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the KeyChanges controller is to provide &amp;quot;notification only&amp;quot; of
        /// modified
        /// resources; the client application is then responsible for updating its own dataset with any needed
        /// modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEncumbranceKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>> KeyChangesLocalEncumbrancesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaited so that factory exceptions surface through this task.
             var localVarResponse = await KeyChangesLocalEncumbrancesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the list is returned.
             return localVarResponse.Data;

        }

        /// <summary>
        /// The KeyChanges method is used to retrieve key changed resource identifying information for resources
        /// updated in the API.
        ///
        /// The return payload is a collection of key changed resource identifiers and a non-unique change version. The
        /// change
        /// version orders threads of changes according to a snapshot&amp;#39;s state prior to the change being made.
        ///
        /// Clients use the KeyChanges method at the point they detect that a snapshot was passed, telling them that a
        /// threaded stream was updated. The intent of the KeyChanges controller is to provide &amp;quot;notification only&amp;quot; of
        /// modified
        /// resources; the client application is then responsible for updating its own dataset with any needed
        /// modifications.
        ///
        /// See the &amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot;Change Queries&amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;amp;quot; documentation for more information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (exclusive), or to query for a specific snapshot. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (inclusive). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &amp;#39;Total-Count&amp;#39; header of the response. If set to false, &amp;#39;Total-Count&amp;#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that is assigned at the time that Change Queries is first requested. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEncumbranceKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>>> KeyChangesLocalEncumbrancesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same path as the synchronous key-change call.
            var path = "/ralvobex/localEncumbrances/keyChanges";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors KeyChangesLocalEncumbrancesWithHttpInfo.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on duplicate names.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Passed to CallApiAsync even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null offset means no rows are skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit leaves the page size to the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is exclusive.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is inclusive.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Keeps paged reads on one snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is 0 when no HTTP reply arrived.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("KeyChangesLocalEncumbrances", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEncumbranceKeyChange>)));
            
        }

        /// <summary>
        /// The POST method is used to create new resources or to re-create resources with a client-assigned resource
        /// identifier.
        ///
        /// A 201 - Created status code indicates the resource was successfully created. A 200 - OK status code is returned
        /// when the server finds an exactly matching payload already exists on the server.
        ///
        /// Database triggers are monitored to track changes using the key change table. This table is cleaned up
        /// periodically
        /// according to a Key Change Clean Up configuration setting. If a trigger fails to fire for any reason, then key
        /// changes are not recorded. If the associated snapshot for a current download was taken before the start of
        /// the last
        /// recorded key task, then the system assumes that records may exist in the key change table for a period of time
        /// before the tracked change version was initiated, and their associated triggers might have failed to fire.
        /// Therefore
        /// the system assumes that records are missing and requests that the ODS is entirely re-synchronized.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEncumbrance"></param>
        /// <returns></returns>
        public void PostLocalEncumbrance(RalvoBexLocalEncumbrance localEncumbrance)
        {
             // Discards the status, so callers cannot tell 201 Created from 200 OK here. Use the
             // WithHttpInfo variant for that.
             PostLocalEncumbranceWithHttpInfo(localEncumbrance);
        }

        /// <summary>
        /// The POST method is used to create new resources or to re-create resources with a client-assigned resource
        /// identifier.
        ///
        /// A 201 - Created status code indicates the resource was successfully created. A 200 - OK status code is returned
        /// when the server finds an exactly matching payload already exists on the server.
        ///
        /// Database triggers are monitored to track changes using the key change table. This table is cleaned up
        /// periodically
        /// according to a Key Change Clean Up configuration setting. If a trigger fails to fire for any reason, then key
        /// changes are not recorded. If the associated snapshot for a current download was taken before the start of
        /// the last
        /// recorded key task, then the system assumes that records may exist in the key change table for a period of time
        /// before the tracked change version was initiated, and their associated triggers might have failed to fire.
        /// Therefore
        /// the system assumes that records are missing and requests that the ODS is entirely re-synchronized.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEncumbrance"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostLocalEncumbranceWithHttpInfo(RalvoBexLocalEncumbrance localEncumbrance)
        {
            // verify the required parameter 'localEncumbrance' is set
            if (localEncumbrance == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'localEncumbrance' when calling LocalEncumbrancesApi->PostLocalEncumbrance");

            // POST goes to the collection path with no id. The record itself carries its identity.
            var path = "/ralvobex/localEncumbrances";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Required by CallApi but never filled, since everything travels in the body.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized record.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON is the only content type offered, matching the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Because of the null check above, this branch always serializes the model.
            if (localEncumbrance != null && localEncumbrance.GetType() != typeof(byte[]))
            {
                // Serialization happens before the request is sent, so serializer errors are
                // thrown before any network traffic.
                postBody = this.Configuration.ApiClient.Serialize(localEncumbrance); // http body (model) parameter
            }
            else
            {
                postBody = localEncumbrance; // byte array
            }
            // The indexer overwrites any default Authorization value, and an empty token leaves
            // the defaults.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Both 200 and 201 count as success.
            int statusCode = (int) response.StatusCode;

            // A null factory returns error statuses as normal values.
            if (ExceptionFactory != null)
            {
                // The async variant uses the same name.
                Exception exception = ExceptionFactory("PostLocalEncumbrance", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // No response body is read. Only the status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The POST method is used to create new resources or to re-create resources with a client-assigned resource
        /// identifier.
        ///
        /// A 201 - Created status code indicates the resource was successfully created. A 200 - OK status code is returned
        /// when the server finds an exactly matching payload already exists on the server.
        ///
        /// Database triggers are monitored to track changes using the key change table. This table is cleaned up
        /// periodically
        /// according to a Key Change Clean Up configuration setting. If a trigger fails to fire for any reason, then key
        /// changes are not recorded. If the associated snapshot for a current download was taken before the start of
        /// the last
        /// recorded key task, then the system assumes that records may exist in the key change table for a period of time
        /// before the tracked change version was initiated, and their associated triggers might have failed to fire.
        /// Therefore
        /// the system assumes that records are missing and requests that the ODS is entirely re-synchronized.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEncumbrance"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostLocalEncumbranceAsync(RalvoBexLocalEncumbrance localEncumbrance)
        {
             // Awaited so that factory exceptions surface through this task.
             await PostLocalEncumbranceAsyncWithHttpInfo(localEncumbrance);

        }

        /// <summary>
        /// The POST method is used to create new resources or to re-create resources with a client-assigned resource
        /// identifier.
        ///
        /// A 201 - Created status code indicates the resource was successfully created. A 200 - OK status code is returned
        /// when the server finds an exactly matching payload already exists on the server.
        ///
        /// Database triggers are monitored to track changes using the key change table. This table is cleaned up
        /// periodically
        /// according to a Key Change Clean Up configuration setting. If a trigger fails to fire for any reason, then key
        /// changes are not recorded. If the associated snapshot for a current download was taken before the start of
        /// the last
        /// recorded key task, then the system assumes that records may exist in the key change table for a period of time
        /// before the tracked change version was initiated, and their associated triggers might have failed to fire.
        /// Therefore
        /// the system assumes that records are missing and requests that the ODS is entirely re-synchronized.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEncumbrance"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLocalEncumbranceAsyncWithHttpInfo(RalvoBexLocalEncumbrance localEncumbrance)
        {
            // verify the required parameter 'localEncumbrance' is set
            if (localEncumbrance == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'localEncumbrance' when calling LocalEncumbrancesApi->PostLocalEncumbrance");

            // Same collection path as the synchronous create.
            var path = "/ralvobex/localEncumbrances";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors PostLocalEncumbranceWithHttpInfo. Only the awaited CallApiAsync
            // differs.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized record.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON, matching the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Because null was rejected above, this branch always serializes the model.
            if (localEncumbrance != null && localEncumbrance.GetType() != typeof(byte[]))
            {
                // Serializer errors are thrown before any request is sent.
                postBody = this.Configuration.ApiClient.Serialize(localEncumbrance); // http body (model) parameter
            }
            else
            {
                postBody = localEncumbrance; // byte array
            }
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Both 200 and 201 count as success.
            int statusCode = (int) response.StatusCode;

            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("PostLocalEncumbrance", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // No body is read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The PUT method updates an existing resource identified by the resource&amp;#x27;s id.
        ///
        /// A 204 - No Content status code indicates the resource was successfully updated. The PUT operation enforces
        /// optimistic concurrency control between GET and PUT operations using a ETag header value. See the &amp;quot;Concurrency
        /// Control&amp;quot; section below for details.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEncumbrance"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns></returns>
        public void PutLocalEncumbrance(string id, RalvoBexLocalEncumbrance localEncumbrance, string ifMatch = null)
        {
             // Discards the status, so failures reach the caller only as exceptions.
             PutLocalEncumbranceWithHttpInfo(id, localEncumbrance, ifMatch);
        }

        /// <summary>
        /// The PUT method updates an existing resource identified by the resource&amp;#x27;s id.
        ///
        /// A 204 - No Content status code indicates the resource was successfully updated. The PUT operation enforces
        /// optimistic concurrency control between GET and PUT operations using a ETag header value. See the &amp;quot;Concurrency
        /// Control&amp;quot; section below for details.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEncumbrance"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutLocalEncumbranceWithHttpInfo(string id, RalvoBexLocalEncumbrance localEncumbrance, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->PutLocalEncumbrance");
            // verify the required parameter 'localEncumbrance' is set
            if (localEncumbrance == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'localEncumbrance' when calling LocalEncumbrancesApi->PutLocalEncumbrance");

            // "{id}" is filled from pathParams. The key must stay "id".
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on a duplicate Accept or
            // If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApi but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApi but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized record.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON, matching the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always added, since null id was rejected above. The path id, not any id inside the
            // body, selects the record to update.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The ETag from an earlier read. A stale value is expected to make the server refuse
            // the update instead of overwriting.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Because null was rejected above, this branch always serializes the model.
            if (localEncumbrance != null && localEncumbrance.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(localEncumbrance); // http body (model) parameter
            }
            else
            {
                postBody = localEncumbrance; // byte array
            }
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // 204 means the update succeeded.
            int statusCode = (int) response.StatusCode;


            // A null factory returns error statuses as normal values.
            if (ExceptionFactory != null)
            {
                // The async variant uses the same name.
                Exception exception = ExceptionFactory("PutLocalEncumbrance", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // No body is read. The headers may carry the record's new ETag.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// The PUT method updates an existing resource identified by the resource&amp;#x27;s id.
        ///
        /// A 204 - No Content status code indicates the resource was successfully updated. The PUT operation enforces
        /// optimistic concurrency control between GET and PUT operations using a ETag header value. See the &amp;quot;Concurrency
        /// Control&amp;quot; section below for details.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEncumbrance"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutLocalEncumbranceAsync(string id, RalvoBexLocalEncumbrance localEncumbrance, string ifMatch = null)
        {
             // Awaited so that factory exceptions surface through this task.
             await PutLocalEncumbranceAsyncWithHttpInfo(id, localEncumbrance, ifMatch);

        }

        /// <summary>
        /// The PUT method updates an existing resource identified by the resource&amp;#x27;s id.
        ///
        /// A 204 - No Content status code indicates the resource was successfully updated. The PUT operation enforces
        /// optimistic concurrency control between GET and PUT operations using a ETag header value. See the &amp;quot;Concurrency
        /// Control&amp;quot; section below for details.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEncumbrance"></param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unintentional overwriting of changed resources. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLocalEncumbranceAsyncWithHttpInfo(string id, RalvoBexLocalEncumbrance localEncumbrance, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LocalEncumbrancesApi->PutLocalEncumbrance");
            // verify the required parameter 'localEncumbrance' is set
            if (localEncumbrance == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'localEncumbrance' when calling LocalEncumbrancesApi->PutLocalEncumbrance");

            // Same templated path as the synchronous update.
            var path = "/ralvobex/localEncumbrances/{id}";

            // create path and map variables
            var pathParams = new Dictionary<String, String>();
            // This method mirrors PutLocalEncumbranceWithHttpInfo. Only the awaited CallApiAsync
            // differs.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers. Add throws on duplicate names.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Required by CallApiAsync but never filled.
            var formParams = new Dictionary<String, String>();
            // Required by CallApiAsync but never filled.
            var fileParams = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized record.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON, matching the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id selects the record to update.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A stale ETag is expected to make the server refuse the update.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Because null was rejected above, this branch always serializes the model.
            if (localEncumbrance != null && localEncumbrance.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(localEncumbrance); // http body (model) parameter
            }
            else
            {
                postBody = localEncumbrance; // byte array
            }
            // The indexer overwrites any default Authorization value.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // 204 means the update succeeded.
            int statusCode = (int) response.StatusCode;


            // A null factory skips status checks.
            if (ExceptionFactory != null)
            {
                // Same name as the synchronous variant.
                Exception exception = ExceptionFactory("PutLocalEncumbrance", response);
                // Only a non-null exception stops the call.
                if (exception != null) throw exception;
            }

            // Duplicate header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
