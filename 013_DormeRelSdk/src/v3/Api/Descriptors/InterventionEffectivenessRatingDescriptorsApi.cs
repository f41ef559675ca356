using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Thin request builder over Configuration.ApiClient for the intervention effectiveness rating
    /// descriptor resource. Every operation comes as four methods: a plain one that returns only
    /// the data, a WithHttpInfo one that also returns the status and headers, and async forms of
    /// both. The sync and async bodies are kept identical apart from CallApi versus CallApiAsync,
    /// so a change to one must be mirrored in the other three.
    /// </summary>
    public class InterventionEffectivenessRatingDescriptorsApi : IInterventionEffectivenessRatingDescriptorsApi, DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// This placeholder always yields null, so no error would ever be raised. Both constructors
        /// replace it with Configuration.DefaultExceptionFactory, so it only stays in effect if a
        /// caller later assigns it back.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        public InterventionEffectivenessRatingDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so settings such as
            // the token or default headers are not shared with Configuration.Default or with other
            // instances.
            this.Configuration = new DormeRel.Sdk.Client.Configuration() { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        public InterventionEffectivenessRatingDescriptorsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            // A null argument binds this instance to the shared Configuration.Default object.
            // Token or header changes made through it then affect every other user of that
            // default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        public String GetBasePath()
        {
            // The base path is read back from the RestClient inside ApiClient. Replacing
            // Configuration or its ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        /// <summary>
        /// Configuration is read afresh on every call, never cached. Swapping it between calls
        /// takes effect on the next request, and a null value makes every request fail with a
        /// NullReferenceException.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with += can hold several handlers, but invoking it returns only
                // the last handler's exception. The getter refuses such a delegate outright rather
                // than silently dropping exceptions. Every request method reads this property, so
                // assigning a multicast delegate makes every later call throw
                // InvalidOperationException before any response is checked.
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
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so later
            // AddDefaultHeader calls show through this view.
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
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded. Failures surface only as exceptions from the exception
            // factory.
            DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->DeleteInterventionEffectivenessRatingDescriptorById");

            // The {id} placeholder must match the "id" key added to pathParams below, or the
            // placeholder is left unfilled in the request path.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a fresh dictionary, so per-call headers never leak into
            // Configuration.DefaultHeader. Later Add calls on this copy throw ArgumentException if
            // the default header set already holds the same key, for example Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is chosen even though a delete sends no body. This keeps the CallApi
            // argument list the same across all operations.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when ApiClient selects a value. If the default headers already
            // contain Accept, this Add throws.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, not Add, is used here, so a bearer token replaces any Authorization
                // entry copied from the default headers instead of throwing on the duplicate key.
                // When AccessToken is null or empty this step is skipped, and whatever
                // Authorization default header exists, if any, is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // If ExceptionFactory has been set to null, no status check happens at all, and the
            // response is returned whatever its status code. The name passed in identifies the
            // operation to the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteInterventionEffectivenessRatingDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The response headers are flattened to name/value strings. ToDictionary throws
            // ArgumentException if the response carries the same header name twice. Data is always
            // null here because a delete returns no body.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // Awaited so that exceptions from the factory propagate through the returned task.
             await DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->DeleteInterventionEffectivenessRatingDescriptorById");

            // Same request shape as the synchronous delete. Keep the path and parameter handling
            // in step with it.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header. It is skipped when there is no
                // token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Same error handling as the synchronous form. A null factory means no status check is
            // made.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteInterventionEffectivenessRatingDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is null because a delete has no body. Duplicate response header names make
            // ToDictionary throw.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Deletes indicators that getDeletes operations have occurred on a resource. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so the status code and headers such as paging information are
            // lost. Use the WithHttpInfo form when they are needed.
            Client.ApiResponse<List<DeletedResource>> localVarResponse = DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Deletes indicators that getDeletes operations have occurred on a resource. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // The fixed "deletes" segment comes after the collection path. This method takes no id
            // and performs no required-parameter check.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/deletes";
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null argument adds no query pair at all, so the server's own default applies,
            // rather than a value of zero or an empty one. The same holds for offset and the
            // change-version bounds.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently. Passing only one leaves the
            // other end of the range to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token overrides any default Authorization header. It is skipped when the
                // token is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The factory sees the raw response before any deserialization is attempted, so error
            // bodies are never parsed as a list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionEffectivenessRatingDescriptors", response);
                if (exception != null) throw exception;
            }

            // The Deserialize result is cast to the list type. A non-matching object returned
            // there would raise InvalidCastException, while a null result passes through as null
            // Data.
            return new ApiResponse<List<DeletedResource>>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }
        /// <summary>
        /// Deletes indicators that getDeletes operations have occurred on a resource. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is surfaced. Status and headers are dropped.
             DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> localVarResponse = await DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Deletes indicators that getDeletes operations have occurred on a resource. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Mirrors the synchronous deletes request. Keep the two in step.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/deletes";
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null arguments are omitted entirely rather than sent as empty values.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionEffectivenessRatingDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast the same way as in the synchronous form.
            return new ApiResponse<List<DeletedResource>>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count of items available should be returned in TotalCount header of response. Defaults to false. (optional)</param>
        /// <param name="interventionEffectivenessRatingDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionEffectivenessRatingDescriptor&gt;</returns>
        public List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so a TotalCount header requested with totalCount=true is
            // lost. Call the WithHttpInfo form to read it.
            Client.ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> localVarResponse = GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, interventionEffectivenessRatingDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count of items available should be returned in TotalCount header of response. Defaults to false. (optional)</param>
        /// <param name="interventionEffectivenessRatingDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionEffectivenessRatingDescriptor&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path without an id. The same path is used by POST for
            // create-or-update.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors";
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when set. Leaving it null sends nothing, and the server's
            // default applies.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter id is a nullable int sent as a query value. It is separate from the
            // string resource id used in the {id} path of the by-id operations.
            if (interventionEffectivenessRatingDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionEffectivenessRatingDescriptorId", interventionEffectivenessRatingDescriptorId)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its exception for this
                // call.
                Exception exception = ExceptionFactory("GetInterventionEffectivenessRatingDescriptors", response);
                if (exception != null) throw exception;
            }

            // The returned ApiResponse keeps the headers, including any total-count header.
            return new ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexInterventionEffectivenessRatingDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionEffectivenessRatingDescriptor>)));
        }
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count of items available should be returned in TotalCount header of response. Defaults to false. (optional)</param>
        /// <param name="interventionEffectivenessRatingDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInterventionEffectivenessRatingDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only Data is surfaced.
             DormeRel.Sdk.Client.ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> localVarResponse = await GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, interventionEffectivenessRatingDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. Defaults to 25, limit 500. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count of items available should be returned in TotalCount header of response. Defaults to false. (optional)</param>
        /// <param name="interventionEffectivenessRatingDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionEffectivenessRatingDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null)
        {

            // Mirrors the synchronous query. Keep the parameter list and order in step.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors";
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

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Null filters are omitted from the query string.
            if (interventionEffectivenessRatingDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionEffectivenessRatingDescriptorId", interventionEffectivenessRatingDescriptorId)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionEffectivenessRatingDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous form.
            return new ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexInterventionEffectivenessRatingDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionEffectivenessRatingDescriptor>)));
        }
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>RalvoBexInterventionEffectivenessRatingDescriptor</returns>
        public RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only the resource is returned. ETag and status from the response are dropped.
            Client.ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> localVarResponse = GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>ApiResponse of RalvoBexInterventionEffectivenessRatingDescriptor</returns>
        public DormeRel.Sdk.Client.ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->GetInterventionEffectivenessRatingDescriptorsById");

            // Filled from pathParams["id"] below. The id was checked for null above, so the later
            // null test always passes here.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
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
            // Chosen for uniformity even though a GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // If-None-Match and Snapshot-Identifier are independent. Either may be sent alone, and
            // each Add throws if the default headers already contain that name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // A null factory means the response is deserialized whatever its status.
                Exception exception = ExceptionFactory("GetInterventionEffectivenessRatingDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A response with no usable body yields whatever Deserialize returns for it, cast to
            // the model type.
            return new ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexInterventionEffectivenessRatingDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionEffectivenessRatingDescriptor)));
        }
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of RalvoBexInterventionEffectivenessRatingDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the resource is surfaced.
             DormeRel.Sdk.Client.ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> localVarResponse = await GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id&quot; pattern). 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier header for identifying point-in-time (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionEffectivenessRatingDescriptor)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->GetInterventionEffectivenessRatingDescriptorsById");

            // Mirrors the synchronous get-by-id request.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Sent as a header, alongside an optional If-None-Match.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // Same status handling as the synchronous form.
                Exception exception = ExceptionFactory("GetInterventionEffectivenessRatingDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the synchronous form.
            return new ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexInterventionEffectivenessRatingDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionEffectivenessRatingDescriptor)));
        }
        /// <summary>
        /// Creates or updates a resource, or a collection of resources, based on the unique value of the id element. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the &quot;interventionEffectivenessRatingDescriptor&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor)
        {
            // The response is discarded. Failures surface only through the exception factory.
            PostInterventionEffectivenessRatingDescriptorWithHttpInfo(interventionEffectivenessRatingDescriptor);
        }

        /// <summary>
        /// Creates or updates a resource, or a collection of resources, based on the unique value of the id element. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the &quot;interventionEffectivenessRatingDescriptor&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor)
        {
            // verify the required parameter 'interventionEffectivenessRatingDescriptor' is set
            if (interventionEffectivenessRatingDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionEffectivenessRatingDescriptor' when calling InterventionEffectivenessRatingDescriptorsApi->PostInterventionEffectivenessRatingDescriptor");

            // POST goes to the collection path, not to {id}. Whether it creates or updates is
            // decided by the server from the body.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null until the model is serialized below.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Here the Content-Type actually describes a body, because postBody is set below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized before the request is built, so a serialization error is
            // thrown before anything is sent.
            postBody = this.Configuration.ApiClient.Serialize(interventionEffectivenessRatingDescriptor); // http body (model) parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // The factory is the only place a rejected create or update turns into an
                // exception.
                Exception exception = ExceptionFactory("PostInterventionEffectivenessRatingDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a POST.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Creates or updates a resource, or a collection of resources, based on the unique value of the id element. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the &quot;interventionEffectivenessRatingDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor)
        {
             // Awaited so that exceptions from the factory reach the caller's task.
             await PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(interventionEffectivenessRatingDescriptor);

        }

        /// <summary>
        /// Creates or updates a resource, or a collection of resources, based on the unique value of the id element. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the &quot;interventionEffectivenessRatingDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor)
        {
            // verify the required parameter 'interventionEffectivenessRatingDescriptor' is set
            if (interventionEffectivenessRatingDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionEffectivenessRatingDescriptor' when calling InterventionEffectivenessRatingDescriptorsApi->PostInterventionEffectivenessRatingDescriptor");

            // Mirrors the synchronous POST. Keep the two in step.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors";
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

            // Serialized before the call, as in the synchronous form.
            postBody = this.Configuration.ApiClient.Serialize(interventionEffectivenessRatingDescriptor); // http body (model) parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // Same status handling as the synchronous form.
                Exception exception = ExceptionFactory("PostInterventionEffectivenessRatingDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a POST.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the updated &quot;interventionEffectivenessRatingDescriptor&quot; resource..</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null)
        {
            // The response is discarded. Only exceptions report failure.
            PutInterventionEffectivenessRatingDescriptorWithHttpInfo(id, interventionEffectivenessRatingDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the updated &quot;interventionEffectivenessRatingDescriptor&quot; resource..</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->PutInterventionEffectivenessRatingDescriptor");
            // verify the required parameter 'interventionEffectivenessRatingDescriptor' is set
            if (interventionEffectivenessRatingDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionEffectivenessRatingDescriptor' when calling InterventionEffectivenessRatingDescriptorsApi->PutInterventionEffectivenessRatingDescriptor");

            // The id in the path and the id inside the body are sent separately. Nothing in this
            // method checks that they agree.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // If-Match is optional here and above. Without it the request carries no version
            // precondition.
            postBody = this.Configuration.ApiClient.Serialize(interventionEffectivenessRatingDescriptor); // http body (model) parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // Same status handling as the other operations.
                Exception exception = ExceptionFactory("PutInterventionEffectivenessRatingDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a PUT.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the updated &quot;interventionEffectivenessRatingDescriptor&quot; resource..</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null)
        {
             // Awaited so that exceptions propagate.
             await PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(id, interventionEffectivenessRatingDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionEffectivenessRatingDescriptor">The JSON representation of the updated &quot;interventionEffectivenessRatingDescriptor&quot; resource..</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling InterventionEffectivenessRatingDescriptorsApi->PutInterventionEffectivenessRatingDescriptor");
            // verify the required parameter 'interventionEffectivenessRatingDescriptor' is set
            if (interventionEffectivenessRatingDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'interventionEffectivenessRatingDescriptor' when calling InterventionEffectivenessRatingDescriptorsApi->PutInterventionEffectivenessRatingDescriptor");

            // Mirrors the synchronous PUT, including both required-parameter checks.
            var path = "/ralvobex/interventionEffectivenessRatingDescriptors/{id}";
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

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialized after the headers are set but before the call. Any serialization error
            // happens before sending.
            postBody = this.Configuration.ApiClient.Serialize(interventionEffectivenessRatingDescriptor); // http body (model) parameter

            // authentication (OAuth2_clientCredentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            if (ExceptionFactory != null)
            {
                // Same status handling as the synchronous form.
                Exception exception = ExceptionFactory("PutInterventionEffectivenessRatingDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a PUT.
            return new ApiResponse<Object>((int)response.StatusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

    }
}
