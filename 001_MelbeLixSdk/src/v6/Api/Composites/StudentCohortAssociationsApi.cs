using MelbeLix.Sdk.Client;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Composites;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Client for the student cohort association endpoints. Every operation has a sync and an async
    /// form, and each form has a plain variant and a WithHttpInfo variant. The WithHttpInfo methods
    /// build and send the request. The plain ones only unwrap Data, so any change to request
    /// building must be made in both the sync and the async WithHttpInfo copy.
    /// </summary>
    public class StudentCohortAssociationsApi : IStudentCohortAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Until a constructor runs, the factory returns null for every response, so no exception
        /// is raised from it. Both constructors replace it with the default factory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        public StudentCohortAssociationsApi(String basePath)
        {
            // This builds a fresh Configuration that belongs to this instance alone, unlike the
            // parameterless path below.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null configuration falls back to the shared Configuration.Default. Token or header
        /// changes made through that object are then seen by every other API instance that uses it.
        /// </summary>
        public StudentCohortAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The base path is read back from the RestClient inside ApiClient. A caller must
            // therefore replace ApiClient to move to another host; changing a stored string is not
            // enough.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is a view over the live configuration dictionary
            // rather than a snapshot. Later AddDefaultHeader calls show through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the Configuration. With the shared default configuration, the
            // header reaches every instance that uses it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Gets or sets the factory used to create exceptions from responses.
        /// </summary>
        /// <value>
        /// The exception factory.
        /// </value>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // The factory's result is used as the single exception to throw. A multicast
                // delegate would keep only the last handler's return value, so it is rejected here
                // on every read.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted. Every call site checks for null and then skips error mapping,
            // which leaves failed responses to be returned as ordinary results.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as &#x27;id&#x27; in the composite&#x27;s GET API.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentCohortAssociationById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. Only an exception from the factory tells the caller
             // that the delete failed.
             DeleteStudentCohortAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as &#x27;id&#x27; in the composite&#x27;s GET API.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->DeleteStudentCohortAssociationById");

            // {id} is filled from pathParams by ApiClient, so the key added below must stay
            // exactly "id".
            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the default headers, so headers added per call never leak back into the
            // Configuration. Later Add calls throw ArgumentException if a default header already
            // uses the same name, for example Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            // DELETE sends no body, but the content type is still chosen and passed to CallApi, as
            // in every other operation.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the server applies the delete
            // unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so a token overrides any Authorization
                // default header instead of throwing. An empty or null token leaves any default
                // Authorization header in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // The status code is captured before error mapping so it can go into the returned
            // ApiResponse when no exception is raised.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its message. It matches the
                // plain method's name, not the WithHttpInfo one.
                Exception exception = ExceptionFactory("DeleteStudentCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response has two headers with the same
            // name. Header values are flattened with ToString.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as &#x27;id&#x27; in the composite&#x27;s GET API.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentCohortAssociationByIdAsync(string id, string ifMatch = null)
        {
             // Same request as the sync delete, but sent through CallApiAsync. Validation and
             // error mapping are kept identical.
             await DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is revealed as &#x27;id&#x27; in the composite&#x27;s GET API.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->DeleteStudentCohortAssociationById");

            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The same rule as the sync path applies: a copy of the default headers, where a
            // duplicate name added with Add throws.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token replaces any default Authorization header. When the token is empty the
                // header is left as configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // Delete returns no body, so Data is always null here.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns the list of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentCohortAssociationDelete> DeletesStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> localVarResponse = DeletesStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only Data is returned, so the Total-Count and Snapshot-Identifier response headers
             // are lost. Use the WithHttpInfo variant to read them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Returns the list of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter becomes a query pair only when it has a value. Null means the
            // server default, not zero or false.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change versions are sent as given. Nothing here checks that the min is not above
            // the max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is still sent, because only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter, and is added
            // with Add. A default header of the same name makes this call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of delete records. The cast assumes that
            // Deserialize returns that exact type for the requested type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)));
            
        }

        /// <summary>
        /// Returns the list of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> localVarResponse = await DeletesStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Same as the sync form. The response headers, including Total-Count, are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Returns the list of deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCohortAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query pairs are added in parameter order and only for non-null values. This must
            // match the sync copy.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The header is added with Add, so a duplicate default Snapshot-Identifier header
            // throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the response body. Headers are collected as in the
            // other operations.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get By Example\&quot; approach). Examples:   ?assessmentIdentifier&#x3D;123   ?studentUSI&#x3D;456   ?namespace&#x3D;uri://ralvobex.org/sample  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The date on which the student was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">A unique number or alphanumeric code assigned to a cohort by a school, school system, a state, or other agency or entity.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="endDate">The date on which the student's association with the cohort ended. (optional)</param>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
        public List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, System.DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentCohortAssociation>> localVarResponse = GetStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier);
             // Only the list is returned. Paging information in the response headers needs the
             // WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get By Example\&quot; approach). Examples:   ?assessmentIdentifier&#x3D;123   ?studentUSI&#x3D;456   ?namespace&#x3D;uri://ralvobex.org/sample  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The date on which the student was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">A unique number or alphanumeric code assigned to a cohort by a school, school system, a state, or other agency or entity.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="endDate">The date on which the student's association with the cohort ended. (optional)</param>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, System.DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Dates are formatted for the query string by ApiClient.ParameterToKeyValuePairs, so
            // any change in format must be made there.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter, unlike the by-id methods, where it is a
            // required path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // A Snapshot-Identifier default header already present would make this Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is a list even when the filters match a single record.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCohortAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get By Example\&quot; approach). Examples:   ?assessmentIdentifier&#x3D;123   ?studentUSI&#x3D;456   ?namespace&#x3D;uri://ralvobex.org/sample  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The date on which the student was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">A unique number or alphanumeric code assigned to a cohort by a school, school system, a state, or other agency or entity.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="endDate">The date on which the student's association with the cohort ended. (optional)</param>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentCohortAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, System.DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentCohortAssociation>> localVarResponse = await GetStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier);
             // The async form unwraps Data in the same way, so the headers are lost.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get By Example\&quot; approach). Examples:   ?assessmentIdentifier&#x3D;123   ?studentUSI&#x3D;456   ?namespace&#x3D;uri://ralvobex.org/sample  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="beginDate">The date on which the student was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">A unique number or alphanumeric code assigned to a cohort by a school, school system, a state, or other agency or entity.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="endDate">The date on which the student's association with the cohort ended. (optional)</param>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCohortAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, System.DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This must stay in step with the sync filter list. Each pair is added only when its
            // parameter is non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // id is sent as a query filter here, not as a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the body once error mapping has passed.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCohortAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; approach). Note that a GET by id request can respond with an ETag header which represents the version of the resource for optimistic concurrency. Subsequent PUT or DELETE calls should pass the ETag value in the \&quot;If-Match\&quot; header to ensure that the operation occurs only if the resource has not been modified since it was retrieved. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">In the request, If-None-Match contains an ETag value representing a resource version.  In the response, if the If-None-Match ETag value matches the current ETag value of the resource then the HTTP Status code is 304, otherwise 200.   This provides a mechanism for providing the resource only if the client is unaware of the latest edits. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>RalvoBexStudentCohortAssociation</returns>
        public RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentCohortAssociation> localVarResponse = GetStudentCohortAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only the model is returned. The ETag needed for a later If-Match call is in the
             // headers of the WithHttpInfo result.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; approach). Note that a GET by id request can respond with an ETag header which represents the version of the resource for optimistic concurrency. Subsequent PUT or DELETE calls should pass the ETag value in the \&quot;If-Match\&quot; header to ensure that the operation occurs only if the resource has not been modified since it was retrieved. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">In the request, If-None-Match contains an ETag value representing a resource version.  In the response, if the If-None-Match ETag value matches the current ETag value of the resource then the HTTP Status code is 304, otherwise 200.   This provides a mechanism for providing the resource only if the client is unaware of the latest edits. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentCohortAssociation</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->GetStudentCohortAssociationsById");

            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-None-Match the server may answer 304 with no body. What the caller then sees
            // depends on the exception factory and on Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so matching default header names throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The response headers kept here include the ETag that later PUT or DELETE calls can
            // send as If-Match.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCohortAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; approach). Note that a GET by id request can respond with an ETag header which represents the version of the resource for optimistic concurrency. Subsequent PUT or DELETE calls should pass the ETag value in the \&quot;If-Match\&quot; header to ensure that the operation occurs only if the resource has not been modified since it was retrieved. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">In the request, If-None-Match contains an ETag value representing a resource version.  In the response, if the If-None-Match ETag value matches the current ETag value of the resource then the HTTP Status code is 304, otherwise 200.   This provides a mechanism for providing the resource only if the client is unaware of the latest edits. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of RalvoBexStudentCohortAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentCohortAssociation> localVarResponse = await GetStudentCohortAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // The headers, including the ETag, are dropped here.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; approach). Note that a GET by id request can respond with an ETag header which represents the version of the resource for optimistic concurrency. Subsequent PUT or DELETE calls should pass the ETag value in the \&quot;If-Match\&quot; header to ensure that the operation occurs only if the resource has not been modified since it was retrieved. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="ifNoneMatch">In the request, If-None-Match contains an ETag value representing a resource version.  In the response, if the If-None-Match ETag value matches the current ETag value of the resource then the HTTP Status code is 304, otherwise 200.   This provides a mechanism for providing the resource only if the client is unaware of the latest edits. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentCohortAssociation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->GetStudentCohortAssociationsById");

            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional GET header is added only when a value is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // This mirrors the sync by-id response, with the headers preserved for ETag use.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCohortAssociation)));
            
        }

        /// <summary>
        /// Retrieves a list of resource identifiers and the last change version for each for resources that have changed after the specified change version (using the \&quot;Get By Key Changes\&quot; approach). This is used to begin a client&#x27;s cache as well as to update an existent cache with changes that have occurred. Since deletes are represented in a separate resource, clients must access results from the keyChanges API endpoint before turning their attention to the deletes API endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange> KeyChangesStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> localVarResponse = KeyChangesStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the list is returned. The Snapshot-Identifier and Total-Count response headers
             // need the WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a list of resource identifiers and the last change version for each for resources that have changed after the specified change version (using the \&quot;Get By Key Changes\&quot; approach). This is used to begin a client&#x27;s cache as well as to update an existent cache with changes that have occurred. Since deletes are represented in a separate resource, clients must access results from the keyChanges API endpoint before turning their attention to the deletes API endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The paging and change-version window are sent only when set, as for deletes.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Reusing the snapshot identifier from an earlier response keeps paged reads on the
            // same point in time.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Each element is deserialized as a key change record.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves a list of resource identifiers and the last change version for each for resources that have changed after the specified change version (using the \&quot;Get By Key Changes\&quot; approach). This is used to begin a client&#x27;s cache as well as to update an existent cache with changes that have occurred. Since deletes are represented in a separate resource, clients must access results from the keyChanges API endpoint before turning their attention to the deletes API endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> localVarResponse = await KeyChangesStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // The response headers are dropped, as in the sync form.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a list of resource identifiers and the last change version for each for resources that have changed after the specified change version (using the \&quot;Get By Key Changes\&quot; approach). This is used to begin a client&#x27;s cache as well as to update an existent cache with changes that have occurred. Since deletes are represented in a separate resource, clients must access results from the keyChanges API endpoint before turning their attention to the deletes API endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the base version by which to limit (in conjunction with MaxChangeVersion) the set of items based on a ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set an upper bound (in conjunction with MinChangeVersion) to retrieve a limited set of records based on a specific ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Identifier provided at the point-in-time in which the delta synchronization takes place.  This value is returned in the Snapshot-Identifier header on GET calls that do not include a value in the Snapshot-Identifier request header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentCohortAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>> KeyChangesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This must match the sync key-change parameters and their order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The header is added with Add, so a duplicate default throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The key change list is deserialized from the body.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The \&quot;id\&quot; element can be omitted because it is a calculated value based on the natural key values provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentCohortAssociation(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
             // The ApiResponse is discarded, so errors surface only as exceptions from the
             // factory.
             PostStudentCohortAssociationWithHttpInfo(studentCohortAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The \&quot;id\&quot; element can be omitted because it is a calculated value based on the natural key values provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            // verify the required parameter 'studentCohortAssociation' is set
            if (studentCohortAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PostStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A model instance is serialized to JSON by ApiClient.Serialize before it is sent.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides a default Authorization header. An empty token sends none of
                // its own.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // POST returns no body here, so Data is null. Headers such as Location are kept in the
            // dictionary.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The \&quot;id\&quot; element can be omitted because it is a calculated value based on the natural key values provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentCohortAssociationAsync(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
             // This awaits the same request as the sync POST.
             await PostStudentCohortAssociationAsyncWithHttpInfo(studentCohortAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The \&quot;id\&quot; element can be omitted because it is a calculated value based on the natural key values provided.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentCohortAssociationAsyncWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            // verify the required parameter 'studentCohortAssociation' is set
            if (studentCohortAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PostStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The body is serialized exactly as in the sync POST.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, and only the status and headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. If the resource is not found, it will be created using the supplied resource&#x27;s identifier. Note that the POST API can be used for both creating and updating a resource. You can also submit a POST API request with the same identifier. In this case, no duplicate resource will be created and the API will return an HTTP status code of 200 (OK).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns></returns>
        public void PutStudentCohortAssociation(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
             // The result is discarded. A failure becomes visible only when the factory throws.
             PutStudentCohortAssociationWithHttpInfo(id, studentCohortAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. If the resource is not found, it will be created using the supplied resource&#x27;s identifier. Note that the POST API can be used for both creating and updating a resource. You can also submit a POST API request with the same identifier. In this case, no duplicate resource will be created and the API will return an HTTP status code of 200 (OK).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentCohortAssociationWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");
            // verify the required parameter 'studentCohortAssociation' is set
            if (studentCohortAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without If-Match the PUT overwrites whatever version the server holds.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized only after id is placed in the path. Order does not matter
            // here, since both go into separate collections.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // PUT returns no body, so Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. If the resource is not found, it will be created using the supplied resource&#x27;s identifier. Note that the POST API can be used for both creating and updating a resource. You can also submit a POST API request with the same identifier. In this case, no duplicate resource will be created and the API will return an HTTP status code of 200 (OK).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentCohortAssociationAsync(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
             // This awaits the async PUT. Validation runs before any request is sent.
             await PutStudentCohortAssociationAsyncWithHttpInfo(id, studentCohortAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. If the resource is not found, it will be created using the supplied resource&#x27;s identifier. Note that the POST API can be used for both creating and updating a resource. You can also submit a POST API request with the same identifier. In this case, no duplicate resource will be created and the API will return an HTTP status code of 200 (OK).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentCohortAssociation">The JSON representation of the \&quot;studentCohortAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The If-Match header field can be used to make a request conditional on the current existence or value of an ETag for one or more representations of the target resource.  Generally the value used with the If-Match header is acquired from an ETag header provided in the response of a previous GET API.  For APIs that support the use of the If-Match header, this provides a mechanism for optimistically managing concurrent edits on a resource. However, the If-Match header is also optional to use and by default will cause the edit operation to overwrite the latest changes. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");
            // verify the required parameter 'studentCohortAssociation' is set
            if (studentCohortAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {  "application/json"  };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is optimistic concurrency, sent only when the caller supplies an ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized the same way as in the sync PUT.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned, and Data stays null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
