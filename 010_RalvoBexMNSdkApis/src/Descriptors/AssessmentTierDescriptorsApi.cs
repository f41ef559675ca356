using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{

    public class AssessmentTierDescriptorsApi: IAssessmentTierDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The starting factory returns null for every response, so no response is turned into an
        /// exception. Both constructors replace it with the shared default right away, so this
        /// lambda is seen only if a caller later assigns it again.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public AssessmentTierDescriptorsApi(String basePath)
        {
            // A new Configuration is built for each base path, so this instance does not share
            // headers or tokens with Configuration.Default.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };
            // The default factory is assigned after Configuration, so it is set no matter which
            // base path is given.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null configuration makes this instance share the global Configuration.Default object.
        /// Changes made through this instance to headers, the token or ApiClient then affect every
        /// other client that uses the default, and changes made elsewhere affect this one.
        /// </summary>
        public AssessmentTierDescriptorsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same default factory, so error handling does not
            // depend on which constructor was used.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // This reads the address from the RestClient inside ApiClient, not from
            // Configuration.BasePath. After ApiClient is replaced, the value returned follows the
            // new client.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public RalvoBex.MN.Sdk.Client.Configuration Configuration {get; set;}

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate that combines several handlers is refused here, because only one
                // exception could be returned and the others' results would be lost. Every call
                // reads this property after its HTTP request, so a combined delegate makes each
                // API method throw InvalidOperationException only after the request has already
                // gone out.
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
            // A read-only wrapper is returned, so callers cannot add headers through it. It still
            // reflects later changes made through Configuration.AddDefaultHeader, because it wraps
            // the same dictionary instead of copying it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the shared Configuration, so the header is sent by every API object
            // that uses the same Configuration instance, and on every later call.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns></returns>
        public void DeleteAssessmentTierDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded, so the status code and headers are lost. Failures
            // reach the caller only as exceptions from ExceptionFactory.
            DeleteAssessmentTierDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteAssessmentTierDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->DeleteAssessmentTierDescriptorById");

            // The {id} placeholder is filled by CallApi from pathParams. The key "id" must match
            // the placeholder name exactly.
            var path_ = "/MN/assessmentTierDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the configured default headers into a new dictionary, so headers
            // added for one request never leak into Configuration.DefaultHeader or into other
            // calls. Because the later steps use Add, a default header named Accept, If-Match or
            // Snapshot-Identifier makes Dictionary.Add throw ArgumentException when that header is
            // also set for this call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // SelectHeaderContentType picks from this list. A DELETE carries no body here, so the
            // content type has no payload to describe.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when a value is given. Without it the delete is
            // unconditional and does not check the resource's current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // An indexer assignment is used rather than Add, so a default Authorization header
                // copied from Configuration.DefaultHeader is overwritten instead of causing a
                // duplicate-key exception. When AccessToken is null or empty, any default
                // Authorization header passes through unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs, so the value returned is the one the
            // factory saw.
            int statusCode = (int) response.StatusCode;


            // The factory is the only place a response becomes an exception. The status code is
            // not checked anywhere in this method, so a non-success reply raises an error only if
            // the factory returns one. If ExceptionFactory is set to null, failed calls return
            // normally with their status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentTierDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A delete has no response body, so Data is null. Only the status code and headers
            // come back to the caller. If a header name appears twice, ToDictionary throws
            // ArgumentException.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentTierDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The result is awaited and then discarded. Exceptions from the factory still surface
             // through the returned Task.
             await DeleteAssessmentTierDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentTierDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->DeleteAssessmentTierDescriptorById");

            var path_ = "/MN/assessmentTierDescriptors/{id}";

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

            // The null test is always true here because of the check above. It is kept in the same
            // shape as the optional parameters.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Like the synchronous version, If-Match is sent only when a value is given. Without
            // it the service deletes without a version check.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read when the request is built. A token changed on Configuration
                // while an awaited call is in progress does not affect that call.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;


            // As in the synchronous path, this is the only error check. The factory runs after the
            // await, on whatever context the continuation resumes on.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentTierDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes endpoint can be used to keep a local cached copy of the API up to date by tracking the deleted records. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnAssessmentTierDescriptorDelete&gt;</returns>
        public List<TrackedChangesMnAssessmentTierDescriptorDelete> DeletesAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. The Total-Count header, which the service sends only when
            // totalCount is true, is available only from the WithHttpInfo variant.
            ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>> localVarResponse = DeletesAssessmentTierDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes endpoint can be used to keep a local cached copy of the API up to date by tracking the deleted records. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnAssessmentTierDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesMnAssessmentTierDescriptorDelete> > DeletesAssessmentTierDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The fixed segment "deletes" shares the prefix with "{id}". Ids are expected never to
            // equal "deletes" or "keyChanges", since those paths reach the tracking endpoints.
            var path_ = "/MN/assessmentTierDescriptors/deletes";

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

            // Each optional value is added to the query only when it is not null. The server
            // defaults then apply: an offset of 0 and a limit of 25, as the parameter docs state.
            // For example, offset 50 with limit 25 asks for the third page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower and upper bounds are sent separately, so a caller can page through one
            // fixed change-version window. For example, minChangeVersion 100 and maxChangeVersion
            // 200 ask for changes within that range.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A totalCount of false is still sent as a query value, because only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header, not a query value. Add throws if it is
            // also a default header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("DeletesAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize receives the whole response, and the cast assumes it returns a List of
            // this type or null. An empty JSON array yields an empty list, while a missing body
            // depends on ApiClient.Deserialize.
            return new ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnAssessmentTierDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnAssessmentTierDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes endpoint can be used to keep a local cached copy of the API up to date by tracking the deleted records. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnAssessmentTierDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnAssessmentTierDescriptorDelete>> DeletesAssessmentTierDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. The awaited WithHttpInfo call throws before this point if
             // the factory produced an exception.
             ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>> localVarResponse = await DeletesAssessmentTierDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The Deletes endpoint can be used to keep a local cached copy of the API up to date by tracking the deleted records. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnAssessmentTierDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>>> DeletesAssessmentTierDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/MN/assessmentTierDescriptors/deletes";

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

            // These are the same optional query parameters as the synchronous version, and each is
            // skipped when null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("DeletesAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            // This is the same typed deserialization as the synchronous path. A header name that
            // repeats makes ToDictionary throw.
            return new ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnAssessmentTierDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnAssessmentTierDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="assessmentTierDescriptorId">A surrogate key used to uniquely identify a MN assessment tier descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>List&lt;MnAssessmentTierDescriptor&gt;</returns>
        public List<MnAssessmentTierDescriptor> GetAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null)
        {
            // This call filters the collection. Parameters left null are not sent, so with no
            // arguments it returns the first page, of up to 25 items by the server default.
            ApiResponse<List<MnAssessmentTierDescriptor>> localVarResponse = GetAssessmentTierDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentTierDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="assessmentTierDescriptorId">A surrogate key used to uniquely identify a MN assessment tier descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>ApiResponse of List&lt;MnAssessmentTierDescriptor&gt;</returns>
        public ApiResponse< List<MnAssessmentTierDescriptor> > GetAssessmentTierDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null)
        {

            // This collection path is also used by the POST upsert. The HTTP method alone
            // separates a search from a create or update.
            var path_ = "/MN/assessmentTierDescriptors";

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
            // The surrogate key is an int query filter, unlike the string id used in the path of
            // the by-id calls.
            if (assessmentTierDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentTierDescriptorId", assessmentTierDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast to a List of MnAssessmentTierDescriptor relies on Deserialize returning
            // that exact type for the requested Type.
            return new ApiResponse<List<MnAssessmentTierDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnAssessmentTierDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MnAssessmentTierDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="assessmentTierDescriptorId">A surrogate key used to uniquely identify a MN assessment tier descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of List&lt;MnAssessmentTierDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<MnAssessmentTierDescriptor>> GetAssessmentTierDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<MnAssessmentTierDescriptor>> localVarResponse = await GetAssessmentTierDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentTierDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="assessmentTierDescriptorId">A surrogate key used to uniquely identify a MN assessment tier descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnAssessmentTierDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnAssessmentTierDescriptor>>> GetAssessmentTierDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/MN/assessmentTierDescriptors";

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
            // This is the same filter as the synchronous version, and it is sent only when a value
            // is given.
            if (assessmentTierDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentTierDescriptorId", assessmentTierDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnAssessmentTierDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnAssessmentTierDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MnAssessmentTierDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifNoneMatch">An optional value, supplied by the client, that should match the current version of the resource in order to obtain an HTTP 304 Not Modified response. This conditional request type can be used for caching of GET responses and reduced resource utilization. When specified with a previously returned ETag value, the system will respond with a 200 if the document does not match the version and a 304 if the document does match the version. When used with the search header, the system will return the resources that have changed since the version specified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>MnAssessmentTierDescriptor</returns>
        public MnAssessmentTierDescriptor GetAssessmentTierDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A 304 reply to an If-None-Match request has no body. Whether Data is null then
            // depends on Deserialize and on the factory not throwing for 304.
            ApiResponse<MnAssessmentTierDescriptor> localVarResponse = GetAssessmentTierDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifNoneMatch">An optional value, supplied by the client, that should match the current version of the resource in order to obtain an HTTP 304 Not Modified response. This conditional request type can be used for caching of GET responses and reduced resource utilization. When specified with a previously returned ETag value, the system will respond with a 200 if the document does not match the version and a 304 if the document does match the version. When used with the search header, the system will return the resources that have changed since the version specified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>ApiResponse of MnAssessmentTierDescriptor</returns>
        public ApiResponse< MnAssessmentTierDescriptor > GetAssessmentTierDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->GetAssessmentTierDescriptorsById");

            // The required id is checked above before any request is built, so a null id throws
            // ApiException with status 400 locally, with no network call.
            var path_ = "/MN/assessmentTierDescriptors/{id}";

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
            // If-None-Match makes the service answer 304 when the resource still matches the given
            // ETag. Callers should keep their cached copy in that case.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetAssessmentTierDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Only a single object is deserialized here, unlike the list endpoints.
            return new ApiResponse<MnAssessmentTierDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnAssessmentTierDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MnAssessmentTierDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifNoneMatch">An optional value, supplied by the client, that should match the current version of the resource in order to obtain an HTTP 304 Not Modified response. This conditional request type can be used for caching of GET responses and reduced resource utilization. When specified with a previously returned ETag value, the system will respond with a 200 if the document does not match the version and a 304 if the document does match the version. When used with the search header, the system will return the resources that have changed since the version specified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of MnAssessmentTierDescriptor</returns>
        public async System.Threading.Tasks.Task<MnAssessmentTierDescriptor> GetAssessmentTierDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<MnAssessmentTierDescriptor> localVarResponse = await GetAssessmentTierDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="ifNoneMatch">An optional value, supplied by the client, that should match the current version of the resource in order to obtain an HTTP 304 Not Modified response. This conditional request type can be used for caching of GET responses and reduced resource utilization. When specified with a previously returned ETag value, the system will respond with a 200 if the document does not match the version and a 304 if the document does match the version. When used with the search header, the system will return the resources that have changed since the version specified. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of ApiResponse (MnAssessmentTierDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MnAssessmentTierDescriptor>> GetAssessmentTierDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->GetAssessmentTierDescriptorsById");

            var path_ = "/MN/assessmentTierDescriptors/{id}";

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
            // This is the same conditional GET header as the synchronous version, and it is added
            // only when a value is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("GetAssessmentTierDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnAssessmentTierDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnAssessmentTierDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MnAssessmentTierDescriptor)));
            
        }

        /// <summary>
        /// Retrieves change version key values for tracked changed resources. The KeyChanges endpoint can be used to cause the API provider to calculate the current changed resource keys 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnAssessmentTierDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesMnAssessmentTierDescriptorKeyChange> KeyChangesAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This returns key-change records for the change-version window. Like deletes, it is
            // used to keep a local copy in step with the service.
            ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>> localVarResponse = KeyChangesAssessmentTierDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key values for tracked changed resources. The KeyChanges endpoint can be used to cause the API provider to calculate the current changed resource keys 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnAssessmentTierDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesMnAssessmentTierDescriptorKeyChange> > KeyChangesAssessmentTierDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is the fixed "keyChanges" route under the same resource prefix as "{id}".
            var path_ = "/MN/assessmentTierDescriptors/keyChanges";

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

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("KeyChangesAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized as a List of
            // TrackedChangesMnAssessmentTierDescriptorKeyChange.
            return new ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnAssessmentTierDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnAssessmentTierDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version key values for tracked changed resources. The KeyChanges endpoint can be used to cause the API provider to calculate the current changed resource keys 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnAssessmentTierDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>> KeyChangesAssessmentTierDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>> localVarResponse = await KeyChangesAssessmentTierDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key values for tracked changed resources. The KeyChanges endpoint can be used to cause the API provider to calculate the current changed resource keys 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. &lt;em&gt;If set to false&lt;/em&gt;, &#39;Total-Count&#39; header will not be provided, which can significantly improve performance for some database configurations.&lt;/em&gt; (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for reporting. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnAssessmentTierDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>>> KeyChangesAssessmentTierDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path_ = "/MN/assessmentTierDescriptors/keyChanges";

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

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("KeyChangesAssessmentTierDescriptors", response);
                if (exception != null) throw exception;
            }

            // This uses the same deserialization and header mapping as the synchronous key-changes
            // call.
            return new ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnAssessmentTierDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnAssessmentTierDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied to this endpoint can also be a reference to a resource not yet present in the database. This is referred to as \&quot;Reference Assertion\&quot; and sets up a link to another resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <returns></returns>
        public void PostAssessmentTierDescriptor(MnAssessmentTierDescriptor assessmentTierDescriptor)
        {
            // The response is discarded. Errors come back only as exceptions from the factory.
            PostAssessmentTierDescriptorWithHttpInfo(assessmentTierDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied to this endpoint can also be a reference to a resource not yet present in the database. This is referred to as \&quot;Reference Assertion\&quot; and sets up a link to another resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostAssessmentTierDescriptorWithHttpInfo (MnAssessmentTierDescriptor assessmentTierDescriptor)
        {
            // verify the required parameter 'assessmentTierDescriptor' is set
            if (assessmentTierDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentTierDescriptor' when calling AssessmentTierDescriptorsApi->PostAssessmentTierDescriptor");

            // POST creates or updates by natural key on the collection path, so no id appears in
            // the URL.
            var path_ = "/MN/assessmentTierDescriptors";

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

            // The null test is always passed, because of the required-parameter check above, so
            // the model is always serialized by ApiClient.Serialize. The byte array branch below
            // applies only when the value's runtime type is byte[].
            if (assessmentTierDescriptor != null && assessmentTierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentTierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentTierDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PostAssessmentTierDescriptor", response);
                if (exception != null) throw exception;
            }

            // Any headers the service returns, such as an ETag, are available only through this
            // ApiResponse. The void wrappers discard them.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied to this endpoint can also be a reference to a resource not yet present in the database. This is referred to as \&quot;Reference Assertion\&quot; and sets up a link to another resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAssessmentTierDescriptorAsync (MnAssessmentTierDescriptor assessmentTierDescriptor)
        {
             // The response is discarded after awaiting. Factory exceptions still propagate
             // through the Task.
             await PostAssessmentTierDescriptorAsyncWithHttpInfo(assessmentTierDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource supplied to this endpoint can also be a reference to a resource not yet present in the database. This is referred to as \&quot;Reference Assertion\&quot; and sets up a link to another resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentTierDescriptorAsyncWithHttpInfo (MnAssessmentTierDescriptor assessmentTierDescriptor)
        {
            // verify the required parameter 'assessmentTierDescriptor' is set
            if (assessmentTierDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentTierDescriptor' when calling AssessmentTierDescriptorsApi->PostAssessmentTierDescriptor");

            var path_ = "/MN/assessmentTierDescriptors";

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

            // This uses the same serialization choice as the synchronous POST. A non-null model is
            // always serialized.
            if (assessmentTierDescriptor != null && assessmentTierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentTierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentTierDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PostAssessmentTierDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns></returns>
        public void PutAssessmentTierDescriptor(string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null)
        {
            // The response is discarded. A PUT for an id that does not exist fails on the service
            // side and does not create the resource.
            PutAssessmentTierDescriptorWithHttpInfo(id, assessmentTierDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutAssessmentTierDescriptorWithHttpInfo (string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->PutAssessmentTierDescriptor");
            // verify the required parameter 'assessmentTierDescriptor' is set
            if (assessmentTierDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentTierDescriptor' when calling AssessmentTierDescriptorsApi->PutAssessmentTierDescriptor");

            var path_ = "/MN/assessmentTierDescriptors/{id}";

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
            // If-Match makes the update conditional. A stale ETag gets 412 Precondition Failed,
            // which becomes an exception only through the factory.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The headers are built before the body is serialized. The order does not matter,
            // since both are passed to CallApi together.
            if (assessmentTierDescriptor != null && assessmentTierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentTierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentTierDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PutAssessmentTierDescriptor", response);
                if (exception != null) throw exception;
            }

            // The body of the reply is ignored. The status code and headers are all that is
            // returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAssessmentTierDescriptorAsync (string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null)
        {
             // The result is awaited and discarded, as in the other void async wrappers.
             await PutAssessmentTierDescriptorAsyncWithHttpInfo(id, assessmentTierDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique system-generated value that identifies the resource.</param>
        /// <param name="assessmentTierDescriptor">The assessment tier descriptor resource to be created or updated. Only the resource supporting collection will be changed. If any sub-collections are supplied, they will be ignored.</param>
        /// <param name="ifMatch">An optional value, supplied by the client, that should match the current version of the resource before the update is allowed. This can aid with avoiding the well-known &#39;Lost Update Scenario&#39; problem, which is when different clients read the resource as of the same version and all submit updates. The updates are then applied on top of each other (rather than one client&#39;s update taking place after and in overwriting another client&#39;s updated fields). This header should be set to the current resource version identifier to prevent the update from taking place and return an HTTP 412 Precondition Failed error, if the document no longer has the specified version. Like the If-None-Match header, it is recommended that clients not programmatically manipulate this value, but rather set it to the value retrieved in the response ETag header from the previous request for the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentTierDescriptorAsyncWithHttpInfo (string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentTierDescriptorsApi->PutAssessmentTierDescriptor");
            // verify the required parameter 'assessmentTierDescriptor' is set
            if (assessmentTierDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentTierDescriptor' when calling AssessmentTierDescriptorsApi->PutAssessmentTierDescriptor");

            var path_ = "/MN/assessmentTierDescriptors/{id}";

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
            // This is the same conditional update header as the synchronous PUT, sent only when a
            // value is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // As in the synchronous PUT, the model is serialized to the request body whenever it
            // is not a byte array.
            if (assessmentTierDescriptor != null && assessmentTierDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentTierDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentTierDescriptor; // byte array
            }

            // authentication (OAuth2) required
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
                Exception exception = ExceptionFactory("PutAssessmentTierDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
