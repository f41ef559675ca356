using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentNeglectedOrDelinquentProgramAssociationsApi : IStudentNeglectedOrDelinquentProgramAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Field initializers run before either constructor body, and both constructors replace
        /// this with Configuration.DefaultExceptionFactory. The do-nothing lambda only takes effect
        /// if a constructor stops making that assignment. In that case no response would ever
        /// become an exception.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentNeglectedOrDelinquentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path url for the management service.</param>
        /// <returns></returns>
        public StudentNeglectedOrDelinquentProgramAssociationsApi(String basePath)
        {
            // This overload builds a Configuration of its own, so default headers and tokens set
            // on Configuration.Default do not reach it.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // Every instance starts with the default factory; assign ExceptionFactory afterwards
            // to change the mapping for this instance only.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentNeglectedOrDelinquentProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentNeglectedOrDelinquentProgramAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument makes this instance share Configuration.Default with every other
            // instance built the same way. Headers or an access token set on one are therefore
            // seen by all of them.
            this.Configuration = configuration == null ? MelbeLix.Sdk.Client.Configuration.Default : configuration;
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The path is read back from the REST client rather than from Configuration.BasePath,
            // so it shows the URL that requests are actually sent to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the exception factory used to map a REST response with unexpected http status code to an exception.
        /// </summary>
        /// <value>The exception factory.</value>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the exception factory is set to an aggregated function.
        /// </exception>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // The multicast check runs on every read, not on assignment. Each request reads
                // this property only after the HTTP call has returned. A multicast factory
                // therefore lets the request reach the server, so a DELETE, POST or PUT takes
                // effect, and only then fails with InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any delegate, including null and multicast ones, and leaves
            // validation to the getter. With null, every call site skips the mapping step, so an
            // error status comes back inside the ApiResponse instead of as an exception.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
        {
            // The result is a read-only view over the live Configuration.DefaultHeader dictionary,
            // not a snapshot. Headers added later through AddDefaultHeader show up in it.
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
            // This writes into the Configuration, so every API instance sharing that Configuration
            // sends the header, not just this one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation's ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource's ETag matches the one supplied by the client. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->DeleteStudentNeglectedOrDelinquentProgramAssociationById");

            // Deletes one resource by its resource id. The null check above throws ApiException
            // with code 400 without contacting the server. An empty id passes that check and is
            // sent as given.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied into a fresh dictionary, so per-call headers never leak
            // back into Configuration. The copy compares names ordinally and case-sensitively. The
            // Add calls below throw ArgumentException before anything is sent if a default header
            // already uses the same exact name, such as "Accept" or "If-Match". Authorization is
            // set further down with the indexer instead, so a bearer token replaces any default
            // Authorization header, and an empty token leaves it untouched.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, but the Content-Type chosen below is still handed to
            // CallApi.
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
            // Accept is added only when SelectHeaderAccept returns a value; otherwise the request
            // goes out without one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check at the top makes this guard always true, so the {id} placeholder in
            // path_ always has a value.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when an ETag is supplied. Without it, the delete is not tied
            // to a particular version of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken from the response as returned by CallApi. Whether a non-success
            // code surfaces as an exception is decided only by ExceptionFactory below.
            int statusCode = (int) response.StatusCode;

            // Reading ExceptionFactory here runs the getter's multicast check, and by now the
            // request has already been sent.
            if (ExceptionFactory != null)
            {
                // The sync and async variants pass the same operation name, so a factory cannot
                // tell them apart. A null result means the response is accepted as it is and
                // handed back to the caller.
                Exception exception = ExceptionFactory("DeleteStudentNeglectedOrDelinquentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a delete, so the status code and headers are the whole
            // result.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation&#39;s ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource&#39;s ETag matches the one supplied by the client. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the caller learns of failure only through an
             // exception from ExceptionFactory. With a factory that returns null, a failed delete
             // completes without error.
             await DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation&#39;s ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource&#39;s ETag matches the one supplied by the client. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->DeleteStudentNeglectedOrDelinquentProgramAssociationById");

            // This is the async twin of the synchronous delete and builds the same request. Keep
            // the two in step, including the id check and the header rules.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";
            
        
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is the same header copy as the synchronous path, so a default header named
            // Accept or If-Match makes the Add calls below throw.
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

            // The id check at the top guarantees that the path placeholder is bound.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the optional ETag condition, sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
            Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This read happens after the await, once the request has completed, so a multicast
            // factory fails only after the server has acted.
            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous delete.
                Exception exception = ExceptionFactory("DeleteStudentNeglectedOrDelinquentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a delete.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);


        }


        /// <summary>
        /// Retrieves deleted studentNeglectedOrDelinquentProgramAssociation resources based on change version. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete> DeletesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, and the response headers are dropped, including Total-Count
             // when totalCount is true. Call the WithHttpInfo variant to read them.
             ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> localVarResponse = DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted studentNeglectedOrDelinquentProgramAssociation resources based on change version. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Lists deletions recorded by the change-query feature. No parameter is required. Each
            // one left null is left out of the request, so the server defaults in the docs apply:
            // offset 0, limit 25. For example, with limit 25 the third page is offset 50.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept or Use-Snapshot makes
            // the Add calls below throw.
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

            // A null parameter adds nothing. An explicit false, as for totalCount, is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change window, and they are passed
            // through without the client checking that min does not exceed max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not in the query string like the other parameters.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
            Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
            pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read only after the request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list, and the cast expects Deserialize to return
            // exactly that type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted studentNeglectedOrDelinquentProgramAssociation resources based on change version. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned; use the WithHttpInfo variant to read Total-Count.
             ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> localVarResponse = await DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted studentNeglectedOrDelinquentProgramAssociation resources based on change version. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This is the async twin of the deletes listing; keep its parameters and their order
            // in step with the synchronous version.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/deletes";
            
        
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

            // Null parameters are omitted, so the server defaults of offset 0 and limit 25 apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change window bounds are passed through unchecked.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header, added with Add, so a default header of the same
            // name throws.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, when the request has already completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of deletion records.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>)));

        }


        /// <summary>
        /// Retrieves specific studentNeglectedOrDelinquentProgramAssociations based on the identified query string filter values.  See the &#x27;Works Great With&#x27; section for additional queryable fields.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A forward page token to retrieve the subsequent page of items. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        public List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Only Data is returned; Total-Count and every other response header are dropped.
             ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> localVarResponse = GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, neglectedOrDelinquentProgramDescriptor, elaProgressLevelDescriptor, mathematicsProgressLevelDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific studentNeglectedOrDelinquentProgramAssociations based on the identified query string filter values.  See the &#x27;Works Great With&#x27; section for additional queryable fields.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A forward page token to retrieve the subsequent page of items. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {

            // The collection query. All 21 parameters are optional and independent. The client
            // does not check their combination, so offset/limit and pageToken/pageSize are all
            // sent if all are given.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept or Use-Snapshot makes
            // the Add calls below throw.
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

            // Null filters are left out, so a call with no arguments lists from the start with the
            // server's default limit of 25.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The page token is passed through verbatim; the client neither builds nor inspects
            // it.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate and endDate are turned into text by ParameterToKeyValuePairs, so that
            // method decides the date format sent.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (neglectedOrDelinquentProgramDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "neglectedOrDelinquentProgramDescriptor", neglectedOrDelinquentProgramDescriptor)); // query parameter
            if (elaProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "elaProgressLevelDescriptor", elaProgressLevelDescriptor)); // query parameter
            if (mathematicsProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mathematicsProgressLevelDescriptor", mathematicsProgressLevelDescriptor)); // query parameter
            if (reasonExitedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is only a query filter, while the by-id methods put the id in the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot goes as a header, unlike the query filters above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of full resources.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>)));

        }

        /// <summary>
        /// Retrieves specific studentNeglectedOrDelinquentProgramAssociations based on the identified query string filter values.  See the &#x27;Works Great With&#x27; section for additional queryable fields.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A forward page token to retrieve the subsequent page of items. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Only Data is returned; use the WithHttpInfo variant for headers such as
             // Total-Count.
             ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> localVarResponse = await GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, neglectedOrDelinquentProgramDescriptor, elaProgressLevelDescriptor, mathematicsProgressLevelDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific studentNeglectedOrDelinquentProgramAssociations based on the identified query string filter values.  See the &#x27;Works Great With&#x27; section for additional queryable fields.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A forward page token to retrieve the subsequent page of items. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentNeglectedOrDelinquentProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {

            // This is the async twin of the collection query; keep its parameter list and order
            // identical to the synchronous one.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations";
            
        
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

            // Null filters are omitted, so the server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The page token is passed through verbatim.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The date format is decided by ParameterToKeyValuePairs.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (neglectedOrDelinquentProgramDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "neglectedOrDelinquentProgramDescriptor", neglectedOrDelinquentProgramDescriptor)); // query parameter
            if (elaProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "elaProgressLevelDescriptor", elaProgressLevelDescriptor)); // query parameter
            if (mathematicsProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mathematicsProgressLevelDescriptor", mathematicsProgressLevelDescriptor)); // query parameter
            if (reasonExitedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // This id is a query filter, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is a header, added with Add.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, when the request has already completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of full resources.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>)));

        }


        /// <summary>
        /// Retrieves a single studentNeglectedOrDelinquentProgramAssociation instance based on &#x27;id&#x27; (UUID) if specified.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">None (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        public RalvoBexStudentNeglectedOrDelinquentProgramAssociation GetStudentNeglectedOrDelinquentProgramAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the ETag in the response headers is lost. Use the
             // WithHttpInfo variant to keep it for a later If-Match or If-None-Match.
             ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> localVarResponse = GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a single studentNeglectedOrDelinquentProgramAssociation instance based on &#x27;id&#x27; (UUID) if specified.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">None (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->GetStudentNeglectedOrDelinquentProgramAssociationsById");

            // Fetches one resource by id. The null check above throws ApiException with code 400
            // before any request, and an empty id is sent as given.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept, If-None-Match or
            // Use-Snapshot makes the Add calls below throw.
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

            // This guard is always true after the id check, so the path placeholder is always
            // bound.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This carries a previously returned ETag. How a reply for an unchanged resource is
            // treated is left to ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // This header is sent only when useSnapshot is given.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single resource.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentNeglectedOrDelinquentProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentNeglectedOrDelinquentProgramAssociation)));
            
        }

        /// <summary>
        /// Retrieves a single studentNeglectedOrDelinquentProgramAssociation instance based on &#x27;id&#x27; (UUID) if specified.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">None (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of RalvoBexStudentNeglectedOrDelinquentProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the response ETag is dropped; use the WithHttpInfo
             // variant to keep it.
             ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> localVarResponse = await GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a single studentNeglectedOrDelinquentProgramAssociation instance based on &#x27;id&#x27; (UUID) if specified.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">None (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentNeglectedOrDelinquentProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->GetStudentNeglectedOrDelinquentProgramAssociationsById");

            // This is the async twin of the by-id fetch; it keeps the same id check and header
            // rules.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";
            
        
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

            // This is always bound, because the id check comes first.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when an ETag is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is sent only when given.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, once the request has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single resource.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentNeglectedOrDelinquentProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentNeglectedOrDelinquentProgramAssociation)));

        }


        /// <summary>
        /// Retrieves information regarding the partitions that are used when making example as-of-change-version queries. **Note: This is an optional feature that may not be supported for a particular data store or deployment. **
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The maximum number of partitions to return. For databases which do not have partitions, will result in a single partition that represents all items. (optional, default to 10)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetStudentNeglectedOrDelinquentProgramAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Only Data is returned; the response headers are dropped.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentNeglectedOrDelinquentProgramAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, neglectedOrDelinquentProgramDescriptor, elaProgressLevelDescriptor, mathematicsProgressLevelDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves information regarding the partitions that are used when making example as-of-change-version queries. **Note: This is an optional feature that may not be supported for a particular data store or deployment. **
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The maximum number of partitions to return. For databases which do not have partitions, will result in a single partition that represents all items. (optional, default to 10)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public MelbeLix.Sdk.Client.ApiResponse<InlineResponse200> GetStudentNeglectedOrDelinquentProgramAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {

            // Partition info for change-version queries. There is no offset, limit or totalCount
            // here; number alone caps the result, with a server default of 10 per the docs. The
            // filters match those of the collection query.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept or Use-Snapshot makes
            // the Add calls below throw.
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

            // A null number is omitted, and the server default applies.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change window bounds are passed through unchecked.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The date format is decided by ParameterToKeyValuePairs.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (neglectedOrDelinquentProgramDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "neglectedOrDelinquentProgramDescriptor", neglectedOrDelinquentProgramDescriptor)); // query parameter
            if (elaProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "elaProgressLevelDescriptor", elaProgressLevelDescriptor)); // query parameter
            if (mathematicsProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mathematicsProgressLevelDescriptor", mathematicsProgressLevelDescriptor)); // query parameter
            if (reasonExitedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is a header, unlike the filters.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200.
            return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }

        /// <summary>
        /// Retrieves information regarding the partitions that are used when making example as-of-change-version queries. **Note: This is an optional feature that may not be supported for a particular data store or deployment. **
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The maximum number of partitions to return. For databases which do not have partitions, will result in a single partition that represents all items. (optional, default to 10)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentNeglectedOrDelinquentProgramAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentNeglectedOrDelinquentProgramAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, neglectedOrDelinquentProgramDescriptor, elaProgressLevelDescriptor, mathematicsProgressLevelDescriptor, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves information regarding the partitions that are used when making example as-of-change-version queries. **Note: This is an optional feature that may not be supported for a particular data store or deployment. **
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The maximum number of partitions to return. For databases which do not have partitions, will result in a single partition that represents all items. (optional, default to 10)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate">For a youth or child placed in foster care, this is the date the foster care resulted (i.e., the beginning of a time period). (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">Unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">An indication of whether the student has been adjudicated as being neglected or delinquent. For example, Title I, Part D programs are focused on providing services for youth who are: (a) neglected or delinquent, and are suspected of having a disability, or (b) neglected or delinquent, and are participating in particular education programs. (optional)</param>
        /// <param name="elaProgressLevelDescriptor">The level (e.g., high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in English language arts. (optional)</param>
        /// <param name="mathematicsProgressLevelDescriptor">The level (e.g, high, medium, low, pre-level 1, levels 1-5) of an individual&#39;s performance on a test designed to measure proficiency in mathematics. (optional)</param>
        /// <param name="reasonExitedDescriptor">For a child in foster care or a youth in juvenile justice facilities, this is the reason the child or youth left the program (i.e., foster care or a juvenile justice facility). (optional)</param>
        /// <param name="endDate">For a youth or child placed in foster care, this is the date the foster care ended (i.e., the end of a time period). (optional)</param>
        /// <param name="id">To pass an individual item&#39;s UUID in order to retrieve other available representations of the item.  To see the available representations please use the unqualified GET method. (optional)</param>
        /// <param name="servedOutsideOfRegularSession">A determination of whether the formal education program is being served outside of the regular academic session. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>> GetStudentNeglectedOrDelinquentProgramAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {

            // This is the async twin of the partitions query; keep its parameter list in step with
            // the synchronous version.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/partitions";
            
        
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

            // Null parameters are omitted, so the server defaults apply.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (neglectedOrDelinquentProgramDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "neglectedOrDelinquentProgramDescriptor", neglectedOrDelinquentProgramDescriptor)); // query parameter
            if (elaProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "elaProgressLevelDescriptor", elaProgressLevelDescriptor)); // query parameter
            if (mathematicsProgressLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "mathematicsProgressLevelDescriptor", mathematicsProgressLevelDescriptor)); // query parameter
            if (reasonExitedDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Use-Snapshot is sent as a header, added with Add.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, when the request has already completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentNeglectedOrDelinquentProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200.
            return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }


        /// <summary>
        /// Retrieves key changes returning natural key values and change version for the given resource type based on change window range provided. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange> KeyChangesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned; use the WithHttpInfo variant to read Total-Count.
             ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes returning natural key values and change version for the given resource type based on change window range provided. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Lists natural-key changes from the change-query feature. It takes the same
            // parameters as the deletes listing. Nulls are omitted, so the server defaults of
            // offset 0 and limit 25 apply; for example, the second page of 25 is offset 25.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept or Use-Snapshot makes
            // the Add calls below throw.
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

            // A null parameter adds nothing, while an explicit false for totalCount is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change window bounds are passed through without any ordering check.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header, not a query parameter.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes returning natural key values and change version for the given resource type based on change window range provided. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned; Total-Count is dropped.
             ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes returning natural key values and change version for the given resource type based on change window range provided. The results are ordered by change version.  **Note: This is enabled when the API is configured to support the optional Change Query feature;** it is not available otherwise. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should come from an available database snapshot, if any. If an unavailable snapshot is specified the results will come from realtime data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This is the async twin of the key-changes listing; keep it in step with the
            // synchronous version.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/keyChanges";
            
        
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

            // Null parameters are omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header, added with Add.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, when the request has already completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentNeglectedOrDelinquentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>)));

        }


        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the \&quot;studentNeglectedOrDelinquentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation)
        {
            // verify the required parameter 'studentNeglectedOrDelinquentProgramAssociation' is set
            if (studentNeglectedOrDelinquentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentNeglectedOrDelinquentProgramAssociation' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PostStudentNeglectedOrDelinquentProgramAssociation");

            // Create-or-update by natural key. Only the model is required, and a null model throws
            // ApiException with code 400 before any request. No If-Match is sent, so the write is
            // not tied to any ETag.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept makes the Add below
            // throw.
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

            // The model is serialized into the request body here, before the request is built.
            if (studentNeglectedOrDelinquentProgramAssociation != null && studentNeglectedOrDelinquentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentNeglectedOrDelinquentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentNeglectedOrDelinquentProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A failed upsert surfaces only if ExceptionFactory turns this status into an
            // exception.
            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the POST has reached the server.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentNeglectedOrDelinquentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a POST, so any location or ETag the server returns is only
            // available in the headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the \&quot;studentNeglectedOrDelinquentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentNeglectedOrDelinquentProgramAssociationAsync(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation)
        {
             // The ApiResponse is discarded, so the response headers are lost. With a factory that
             // returns null, failures pass silently.
             await PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(studentNeglectedOrDelinquentProgramAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the \&quot;studentNeglectedOrDelinquentProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation)
        {
            // verify the required parameter 'studentNeglectedOrDelinquentProgramAssociation' is set
            if (studentNeglectedOrDelinquentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentNeglectedOrDelinquentProgramAssociation' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PostStudentNeglectedOrDelinquentProgramAssociation");

            // This is the async twin of the upsert; keep its null check and body handling in step.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations";
            
        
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

            // The model is serialized into the body before the request is built.
            if (studentNeglectedOrDelinquentProgramAssociation != null && studentNeglectedOrDelinquentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentNeglectedOrDelinquentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentNeglectedOrDelinquentProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, once the POST has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentNeglectedOrDelinquentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null, so check the headers for anything the server returns.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }


        /// <summary>
        /// Updates a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation&#39;s ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the studentNeglectedOrDelinquentProgramAssociation resource to be created or updated</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource&#39;s ETag matches the one supplied by the client. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PutStudentNeglectedOrDelinquentProgramAssociation");
            // verify the required parameter 'studentNeglectedOrDelinquentProgramAssociation' is set
            if (studentNeglectedOrDelinquentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentNeglectedOrDelinquentProgramAssociation' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PutStudentNeglectedOrDelinquentProgramAssociation");

            // Replaces one resource by resource id. The id is checked before the body, so when
            // both are null the error names id. The client does not compare the path id with
            // anything inside the body.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied per call; a default named Accept or If-Match makes the
            // Add calls below throw.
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

            // This guard is always true after the id check, so the path placeholder is always
            // bound.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when an ETag is given. Without it, the update is not tied to
            // the version the caller last read.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is the serialized model.
            if (studentNeglectedOrDelinquentProgramAssociation != null && studentNeglectedOrDelinquentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentNeglectedOrDelinquentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentNeglectedOrDelinquentProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the PUT has reached the server.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentNeglectedOrDelinquentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a PUT; the status code and headers are the whole result.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation&#39;s ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the studentNeglectedOrDelinquentProgramAssociation resource to be created or updated</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource&#39;s ETag matches the one supplied by the client. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentNeglectedOrDelinquentProgramAssociationAsync(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the new ETag in the response headers is lost. Use
             // the WithHttpInfo variant to keep it for the next conditional update.
             await PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(id, studentNeglectedOrDelinquentProgramAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a particular studentNeglectedOrDelinquentProgramAssociation resource identified by a supplied Guid representing the target studentNeglectedOrDelinquentProgramAssociation&#39;s ResourceId value. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Uniquely identifies the resource. (required)</param>
        /// <param name="studentNeglectedOrDelinquentProgramAssociation">The JSON representation of the studentNeglectedOrDelinquentProgramAssociation resource to be created or updated</param>
        /// <param name="ifMatch">In order to prevent lost-update problems, many servers will include an ETag (entity tag) in the headers of a GET response. For compound documents, this value is generally computed as a hash code derived from calling GetHashCode on the constituent members of the document.  Upon performing a PUT or DELETE operation, The client should include an If-Match header referencing a previously retrieved ETag. The operation will be allowed only if the target resource&#39;s ETag matches the one supplied by the client. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PutStudentNeglectedOrDelinquentProgramAssociation");
            // verify the required parameter 'studentNeglectedOrDelinquentProgramAssociation' is set
            if (studentNeglectedOrDelinquentProgramAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentNeglectedOrDelinquentProgramAssociation' when calling StudentNeglectedOrDelinquentProgramAssociationsApi->PutStudentNeglectedOrDelinquentProgramAssociation");

            // This is the async twin of the update; it keeps the same check order, with id first
            // and then the body.
            var path_ = "/ralvobex/studentNeglectedOrDelinquentProgramAssociations/{id}";
            
        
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

            // This is always bound, because the id check comes first.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the optional ETag condition, sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is the serialized model.
            if (studentNeglectedOrDelinquentProgramAssociation != null && studentNeglectedOrDelinquentProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentNeglectedOrDelinquentProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentNeglectedOrDelinquentProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // This is read after the await, once the PUT has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentNeglectedOrDelinquentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a PUT.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
