using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class BullyingHarassmentTypeDescriptorsApi : IBullyingHarassmentTypeDescriptorsApi, IApiAccessor
    {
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
        public String GetBasePath()
        {
            // This reads the base URL from the client's underlying REST client rather than from a
            // stored string. A Configuration whose ApiClient has not been set up throws here.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Gets or sets the ExceptionFactory object.
        /// Used for creating exceptions returned by the api
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter refuses a delegate that has more than one target, because each call
                // site below invokes it once and throws only the single exception it returns. With
                // several targets, only the last return value would count and the others would be
                // lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <value>Dictionary of default header</value>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a read-only view over the live dictionary, not a copy. Later
            // AddDefaultHeader calls show through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the shared configuration, so every API object using the same
            // Configuration sends the header too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Constructs a new instance of <see cref="BullyingHarassmentTypeDescriptorsApi"/>
        /// using the default configuration and base path
        /// </summary>
        public BullyingHarassmentTypeDescriptorsApi(String basePath)
        {
            // A new Configuration is built here, so this instance does not share headers or a
            // token with Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Constructs a new instance of <see cref="BullyingHarassmentTypeDescriptorsApi"/>
        /// using a configuration object and client instance.
        /// </summary>
        /// <param name="configuration">The configuration object</param>
        public BullyingHarassmentTypeDescriptorsApi(Configuration configuration = null)
        {
            // Without an argument, the instance shares Configuration.Default. Headers or a token
            // changed there affect every API object built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The default factory is set after the configuration is chosen, overwriting the field
            // initializer that returns null for every response.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Delete a BullyingHarassmentTypeDescriptor by a unique identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteBullyingHarassmentTypeDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded. A failure surfaces only as an exception from the
            // configured factory.
            DeleteBullyingHarassmentTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Delete a BullyingHarassmentTypeDescriptor by a unique identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteBullyingHarassmentTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->DeleteBullyingHarassmentTypeDescriptorById");

            // The {id} placeholder is filled from pathParams by the client at call time, so the
            // key "id" must match the placeholder text.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the configuration's default headers gives each call its own dictionary. The
            // Accept, If-Match and Authorization entries added below then never leak into the
            // shared defaults or into later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // Dictionary.Add throws if a default header named Accept (same case) is already
            // present. A caller who puts Accept into Configuration.DefaultHeader would make every
            // call fail here before any request is sent.
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when an ETag is given. Without it the server has
            // nothing to compare, so the delete goes ahead whatever the current version is. Add
            // throws if a default header with this exact name already exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status is read before the exception check so that a factory returning null still
            // leaves the caller a code to inspect, for example 304 or 412.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // A factory that returns null for this response lets the call go on and build a normal
            // result from whatever status the server sent. So error handling depends entirely on
            // the factory the configuration supplies. Setting ExceptionFactory to null turns the
            // check off for every status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteBullyingHarassmentTypeDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Delete returns no body, so Data is always null and only the status and headers carry
            // information. Header values are flattened with ToString. Two response headers with
            // the same name would make ToDictionary throw.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Delete a BullyingHarassmentTypeDescriptor by a unique identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteBullyingHarassmentTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The awaited response is dropped, so the task completes without a value once the
            // factory has found no error.
            await DeleteBullyingHarassmentTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Delete a BullyingHarassmentTypeDescriptor by a unique identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBullyingHarassmentTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->DeleteBullyingHarassmentTypeDescriptorById");

            // Same route and placeholder rule as the blocking delete, so the two should be changed
            // together.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets a private copy of the default headers, so concurrent async calls do
            // not share one dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws on a duplicate If-Match from the default headers. A null ifMatch means an
            // unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status is captured before the factory runs so that a null-returning factory
            // still leaves a usable code.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteBullyingHarassmentTypeDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation, and duplicate response header names would
            // make ToDictionary throw.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The delete event will occur when a natural key is deleted in the database and will have a change version associated with the &#x60;id&#x60; and the natural key values at the time of deletion..Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorDelete&gt;</returns>
        public List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete> DeletesBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. Headers from the response are lost, so callers who need them
            // use the WithHttpInfo variant.
            ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> localVarResponse = DeletesBullyingHarassmentTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The delete event will occur when a natural key is deleted in the database and will have a change version associated with the &#x60;id&#x60; and the natural key values at the time of deletion..Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> DeletesBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This route lists delete events, not live resources. Each entry keeps the id and
            // natural key as they were when the record was deleted.
            var path = "/MN/bullyingHarassmentTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Null arguments add no query pair at all, leaving the server default in force. For
            // limit the documented default is 25, so offset 50 with limit 25 asks for the third
            // page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min and max change versions bound the window being read. Reusing the same pair
            // across pages, while offset advances, keeps paging consistent.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The parameter is sent only when non-null. Per the parameter docs, a total count is
            // meant for the first call and not while paging.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query value. Add throws if a
            // default header with the same name exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is turned into a list by the client. An empty JSON array yields an empty
            // list, while an error status passed through by the factory may yield null Data.
            return new ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The delete event will occur when a natural key is deleted in the database and will have a change version associated with the &#x60;id&#x60; and the natural key values at the time of deletion..Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> DeletesBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is handed back, so the caller sees null if the server sent no body.
            ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> localVarResponse = await DeletesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The delete event will occur when a natural key is deleted in the database and will have a change version associated with the &#x60;id&#x60; and the natural key values at the time of deletion..Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>>> DeletesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same endpoint as the blocking deletes call. Keep both paths identical.
            var path = "/MN/bullyingHarassmentTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Omitted arguments add nothing to the query, and the server applies its own defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header. A duplicate from the default headers makes Add
            // throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The deserialized list may be empty when no deletes fall inside the change-version
            // window.
            return new ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource identified by the values of any of its Natural Key values. Natural key values can be used by themselves, or in combination, to identify a resource. Any number of the Natural Key values may be included as query parameters. If the query parameters exist as fields in the resource item, then they will be used to filter the results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="bullyingHarassmentTypeDescriptorId">A unique identifier for a resource (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;MnBullyingHarassmentTypeDescriptor&gt;</returns>
        public List<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only the list is returned. Paging headers such as a total count are reachable only
            // through the WithHttpInfo variant.
            ApiResponse<List<MnBullyingHarassmentTypeDescriptor>> localVarResponse = GetBullyingHarassmentTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, bullyingHarassmentTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource identified by the values of any of its Natural Key values. Natural key values can be used by themselves, or in combination, to identify a resource. Any number of the Natural Key values may be included as query parameters. If the query parameters exist as fields in the resource item, then they will be used to filter the results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="bullyingHarassmentTypeDescriptorId">A unique identifier for a resource (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;MnBullyingHarassmentTypeDescriptor&gt;</returns>
        public ApiResponse<List<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // The collection route is filtered by the query values below. With none of them set,
            // the server returns its first default-sized page.
            var path = "/MN/bullyingHarassmentTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The same nullable pattern holds here: each filter is added only when it has a value,
            // so a value of 0 is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id is an int query filter, unlike the string resource id used in the
            // path routes.
            if (bullyingHarassmentTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "bullyingHarassmentTypeDescriptorId", bullyingHarassmentTypeDescriptorId)); // query parameter
            // The snapshot header keeps paged reads against one fixed state of the data.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // An empty match returns an empty list rather than an error, as long as the server
            // answers with an empty array.
            return new ApiResponse<List<MnBullyingHarassmentTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnBullyingHarassmentTypeDescriptor>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<MnBullyingHarassmentTypeDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource identified by the values of any of its Natural Key values. Natural key values can be used by themselves, or in combination, to identify a resource. Any number of the Natural Key values may be included as query parameters. If the query parameters exist as fields in the resource item, then they will be used to filter the results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="bullyingHarassmentTypeDescriptorId">A unique identifier for a resource (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;MnBullyingHarassmentTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Data only; response headers are dropped.
            ApiResponse<List<MnBullyingHarassmentTypeDescriptor>> localVarResponse = await GetBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, bullyingHarassmentTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource identified by the values of any of its Natural Key values. Natural key values can be used by themselves, or in combination, to identify a resource. Any number of the Natural Key values may be included as query parameters. If the query parameters exist as fields in the resource item, then they will be used to filter the results.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="bullyingHarassmentTypeDescriptorId">A unique identifier for a resource (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnBullyingHarassmentTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnBullyingHarassmentTypeDescriptor>>> GetBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Same route as the blocking list call. Filters go in the query, not the path.
            var path = "/MN/bullyingHarassmentTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Null values are skipped, and zero values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The id filter is a query value here, not a path segment.
            if (bullyingHarassmentTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "bullyingHarassmentTypeDescriptorId", bullyingHarassmentTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The cast is applied to whatever the client deserializes, so a body of another shape
            // surfaces from Deserialize, not from here.
            return new ApiResponse<List<MnBullyingHarassmentTypeDescriptor>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnBullyingHarassmentTypeDescriptor>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<MnBullyingHarassmentTypeDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific BullyingHarassmentTypeDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>MnBullyingHarassmentTypeDescriptor</returns>
        public MnBullyingHarassmentTypeDescriptor GetBullyingHarassmentTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A 304 answer to If-None-Match carries no body, so Data may be null when the factory
            // lets that status through.
            ApiResponse<MnBullyingHarassmentTypeDescriptor> localVarResponse = GetBullyingHarassmentTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific BullyingHarassmentTypeDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of MnBullyingHarassmentTypeDescriptor</returns>
        public ApiResponse<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->GetBullyingHarassmentTypeDescriptorsById");

            // The resource id fills the path. A null id is rejected above with a 400 ApiException
            // before any request is made.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sending the previously returned ETag lets the server answer "not modified" instead
            // of resending the resource.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A snapshot identifier reads the resource as of that snapshot. Add throws on a
            // duplicate header name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBullyingHarassmentTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialization runs even on a bodiless response, so callers must allow a null Data.
            return new ApiResponse<MnBullyingHarassmentTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnBullyingHarassmentTypeDescriptor)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(MnBullyingHarassmentTypeDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific BullyingHarassmentTypeDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of MnBullyingHarassmentTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Data may be null, for example after a not-modified answer.
            ApiResponse<MnBullyingHarassmentTypeDescriptor> localVarResponse = await GetBullyingHarassmentTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific BullyingHarassmentTypeDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (MnBullyingHarassmentTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->GetBullyingHarassmentTypeDescriptorsById");

            // Same route as the blocking get-by-id.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A conditional read: with a matching ETag the server can skip the body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add throws if the default headers already hold this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBullyingHarassmentTypeDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // The single resource is cast from the client's deserialization result.
            return new ApiResponse<MnBullyingHarassmentTypeDescriptor>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnBullyingHarassmentTypeDescriptor)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(MnBullyingHarassmentTypeDescriptor)));
        }

        /// <summary>
        /// Retrieves changed resource identifiers based on change version; does not require an ETag.The change event will occur when either a natural key or data value is modified in the database and will have a change version associated with the &#x60;id&#x60; and the &#x60;naturalKey&#x60; values at the time of modification.Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 2. Acquiring the last change version will be useful for Get Changed Natural Keys API calls so as not to miss any changes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange> KeyChangesBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the list is returned. The change versions inside each entry are what a caller
            // keeps to resume later without missing changes.
            ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> localVarResponse = KeyChangesBullyingHarassmentTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves changed resource identifiers based on change version; does not require an ETag.The change event will occur when either a natural key or data value is modified in the database and will have a change version associated with the &#x60;id&#x60; and the &#x60;naturalKey&#x60; values at the time of modification.Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 2. Acquiring the last change version will be useful for Get Changed Natural Keys API calls so as not to miss any changes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> KeyChangesBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This route reports records whose natural key changed, giving old and new key values
            // with a change version.
            var path = "/MN/bullyingHarassmentTypeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The query pairs are built only for non-null arguments, in a fixed order that does
            // not affect server behavior.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Feeding the last change version seen back in as the minimum continues from where the
            // previous sync stopped.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header keeps the window stable across pages.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // An empty list means no key changes fall inside the requested window.
            return new ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves changed resource identifiers based on change version; does not require an ETag.The change event will occur when either a natural key or data value is modified in the database and will have a change version associated with the &#x60;id&#x60; and the &#x60;naturalKey&#x60; values at the time of modification.Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 2. Acquiring the last change version will be useful for Get Changed Natural Keys API calls so as not to miss any changes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> KeyChangesBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Data only; headers are dropped.
            ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> localVarResponse = await KeyChangesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves changed resource identifiers based on change version; does not require an ETag.The change event will occur when either a natural key or data value is modified in the database and will have a change version associated with the &#x60;id&#x60; and the &#x60;naturalKey&#x60; values at the time of modification.Note: 1. This operation will provide access to resources that the client application&#39;s API profile allows for reading. 2. Acquiring the last change version will be useful for Get Changed Natural Keys API calls so as not to miss any changes. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in pagination to indicate the minimum ChangeVersion value in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in pagination to indicate the maximum ChangeVersion value in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if a total count should be returned with the base result. Not for use during paging. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>>> KeyChangesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same route as the blocking key-changes call.
            var path = "/MN/bullyingHarassmentTypeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Null arguments are left out so the server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws on a duplicate snapshot header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesBullyingHarassmentTypeDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The list is cast from the client's deserialization.
            return new ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>)));
        }

        /// <summary>
        /// POST operation to create a BullyingHarassmentTypeDescriptor resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be created.</param>
        public void PostBullyingHarassmentTypeDescriptor(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor)
        {
            // The create result is discarded, so only an exception from the factory reports
            // failure.
            PostBullyingHarassmentTypeDescriptorWithHttpInfo(bullyingHarassmentTypeDescriptor);
        }

        /// <summary>
        /// POST operation to create a BullyingHarassmentTypeDescriptor resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PostBullyingHarassmentTypeDescriptorWithHttpInfo(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor)
        {
            // verify the required parameter 'bullyingHarassmentTypeDescriptor' is set
            if (bullyingHarassmentTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'bullyingHarassmentTypeDescriptor' when calling BullyingHarassmentTypeDescriptorsApi->PostBullyingHarassmentTypeDescriptor");

            // A POST to the collection route creates the resource. No id is sent because the
            // server assigns it.
            var path = "/MN/bullyingHarassmentTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized to JSON text by the client before sending, with the content
            // type chosen above.
            if (bullyingHarassmentTypeDescriptor != null && bullyingHarassmentTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bullyingHarassmentTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = bullyingHarassmentTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status distinguishes outcomes such as created versus updated, which the void
            // wrapper hides.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostBullyingHarassmentTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Create returns no body here; the response headers are the only other output.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// POST operation to create a BullyingHarassmentTypeDescriptor resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostBullyingHarassmentTypeDescriptorAsync(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor)
        {
            // The awaited response is discarded.
            await PostBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(bullyingHarassmentTypeDescriptor);

        }

        /// <summary>
        /// POST operation to create a BullyingHarassmentTypeDescriptor resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor)
        {
            // verify the required parameter 'bullyingHarassmentTypeDescriptor' is set
            if (bullyingHarassmentTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'bullyingHarassmentTypeDescriptor' when calling BullyingHarassmentTypeDescriptorsApi->PostBullyingHarassmentTypeDescriptor");

            // Same collection route as the blocking create.
            var path = "/MN/bullyingHarassmentTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized by the client before the request.
            if (bullyingHarassmentTypeDescriptor != null && bullyingHarassmentTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bullyingHarassmentTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = bullyingHarassmentTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostBullyingHarassmentTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PUT operation to update a BullyingHarassmentTypeDescriptor resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        public void PutBullyingHarassmentTypeDescriptor(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null)
        {
            // The response is discarded; failures surface only as exceptions.
            PutBullyingHarassmentTypeDescriptorWithHttpInfo(id, bullyingHarassmentTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// PUT operation to update a BullyingHarassmentTypeDescriptor resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutBullyingHarassmentTypeDescriptorWithHttpInfo(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->PutBullyingHarassmentTypeDescriptor");
            // verify the required parameter 'bullyingHarassmentTypeDescriptor' is set
            if (bullyingHarassmentTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'bullyingHarassmentTypeDescriptor' when calling BullyingHarassmentTypeDescriptorsApi->PutBullyingHarassmentTypeDescriptor");

            // PUT replaces the resource named by the id in the path. Both the id and the body are
            // required, and each missing one throws a 400 ApiException.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With an ETag, the server applies the update only if the resource is unchanged since
            // it was read. Without one, the last writer wins.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized from the model, and the path id is what the server targets.
            if (bullyingHarassmentTypeDescriptor != null && bullyingHarassmentTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bullyingHarassmentTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = bullyingHarassmentTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The status is kept so callers can tell, for example, a version-mismatch status from
            // success when the factory lets it through.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutBullyingHarassmentTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Update returns no body; only the status and headers come back.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PUT operation to update a BullyingHarassmentTypeDescriptor resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutBullyingHarassmentTypeDescriptorAsync(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null)
        {
            // The response is discarded.
            await PutBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(id, bullyingHarassmentTypeDescriptor, ifMatch);

        }

        /// <summary>
        /// PUT operation to update a BullyingHarassmentTypeDescriptor resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique identifier for a resource</param>
        /// <param name="bullyingHarassmentTypeDescriptor">The JSON representation of the \&quot;BullyingHarassmentTypeDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BullyingHarassmentTypeDescriptorsApi->PutBullyingHarassmentTypeDescriptor");
            // verify the required parameter 'bullyingHarassmentTypeDescriptor' is set
            if (bullyingHarassmentTypeDescriptor == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'bullyingHarassmentTypeDescriptor' when calling BullyingHarassmentTypeDescriptorsApi->PutBullyingHarassmentTypeDescriptor");

            // Same route and required-argument checks as the blocking update.
            var path = "/MN/bullyingHarassmentTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            String[] localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            String[] localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws on a duplicate If-Match. A null value makes the update unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized by the client for the request body.
            if (bullyingHarassmentTypeDescriptor != null && bullyingHarassmentTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bullyingHarassmentTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = bullyingHarassmentTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutBullyingHarassmentTypeDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
