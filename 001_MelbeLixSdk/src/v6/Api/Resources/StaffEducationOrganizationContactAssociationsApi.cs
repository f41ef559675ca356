using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Text.RegularExpressions;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{

    /// <summary>
    /// Client for the staffEducationOrganizationContactAssociations resource. Each operation comes
    /// in four forms: sync, sync with status and headers, async, and async with status and headers.
    /// The plain forms only unwrap Data from the WithHttpInfo forms.
    /// </summary>
    public class StaffEducationOrganizationContactAssociationsApi : IStaffEducationOrganizationContactAssociationsApi, IApiAccessor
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
          // Reads the base URL from the RestClient held by the current Configuration, so it
          // reflects whatever ApiClient that Configuration has at the moment of the call.
          return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate returns only the last handler's result, so earlier
                // handlers' exceptions would be silently lost. A combined delegate is therefore
                // rejected on every read. Every request reads this property, so the rejection
                // surfaces on each call.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is a valid value. Callers test for null before invoking, and a null factory
                // means no response is ever turned into an exception.
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This initial factory returns null for every response, so nothing would throw. Both
        /// constructors replace it with the default factory.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live dictionary in a read-only view rather than copying it, so later
            // additions through Configuration still show up in the returned view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        public StaffEducationOrganizationContactAssociationsApi(String basePath)
        {
            // This constructor gives the instance its own Configuration, so headers or tokens set
            // on it do not affect other API instances.
            this.Configuration = new NorlaNix.Client.Configuration { BasePath = basePath };
            // Installed after Configuration is set so that every call from this instance runs
            // responses through the default error check.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StaffEducationOrganizationContactAssociationsApi(Configuration configuration = null)
        {
            // Without an argument, the shared Configuration.Default is used. Headers, token or
            // client changes made through this instance are then visible to every other instance
            // that also uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = NorlaNix.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Set the same way in both constructors, so each instance starts with identical error
            // handling.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is 
        /// obtained from the Location response header that is generated when a resource is created 
        /// using POST. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        public void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null)
        {
             // Discards the ApiResponse. Failures surface only as exceptions from the exception
             // factory.
             DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is 
        /// obtained from the Location response header that is generated when a resource is created 
        /// using POST. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The {id} placeholder is filled from the pathParams entry keyed "id", so the key name
            // and the placeholder must stay identical.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            // Fresh collections are built per call so concurrent calls on one instance do not
            // share request state.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so per-call headers are added to the copy and never leak
            // into Configuration.DefaultHeader. Dictionary.Add on this copy throws
            // ArgumentException if the defaults already hold the same header name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for DELETE, so no request body is sent.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The Content-Type choice is passed to CallApi even though this request carries no
            // body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is added at all.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is known to be non-null after the check above, so this always adds the path
            // value.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it, the delete is not made conditional on
            // an ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Taken before the exception factory runs, so it keeps the raw HTTP status even when
            // the factory decides not to throw.
            int statusCode = (int) response.StatusCode;
            
            // Reading ExceptionFactory here can itself throw InvalidOperationException if a
            // multicast delegate was assigned.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can name the failing call in its
                // exception.
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                if (exception != null)
                    throw exception;
            }

            // ToDictionary throws ArgumentException if the response has two headers with the same
            // name. Data is null because DELETE returns no model.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is 
        /// obtained from the Location response header that is generated when a resource is created 
        /// using POST. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null)
        {
             // Awaits the full-response form and discards it. Errors arrive as exceptions from the
             // awaited task.
             await DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The resource identifier is 
        /// obtained from the Location response header that is generated when a resource is created 
        /// using POST. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The path template and the "id" key below must match, as in the sync form.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers, so the shared defaults are not modified.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Same Content-Type selection as the sync form, kept so both variants send identical
            // requests.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when the client returns a value.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken here, since a null id already threw above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional delete only when an ETag is supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept before any exception decision.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check in the getter applies here as well.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                if (exception != null)
                    throw exception;
            }

            // Duplicate response header names would make ToDictionary throw. Data is null for
            // DELETE.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
        /// <summary>
        /// Retrieves deleted resources based on change version. The synchronization endpoints can be used to keep a local copy 
        /// of the API data in synchronization with the host data. It also allows clients to track the notion of a \"deleted\" 
        /// item. When an item is \"deleted\" via the API (which actually means that it was marked for deletion in the database), 
        /// the deleted item will continue to be available via the synchronization endpoints for a configurable number of days 
        /// (set to 180 days by default). Thereafter, the resources are truly deleted. The change version query parameters refer 
        /// to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> DeletesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. Status and headers such as Total-Count are
             // available only through the WithHttpInfo form.
             NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> localVarResponse = DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The synchronization endpoints can be used to keep a local copy 
        /// of the API data in synchronization with the host data. It also allows clients to track the notion of a \"deleted\" 
        /// item. When an item is \"deleted\" via the API (which actually means that it was marked for deletion in the database), 
        /// the deleted item will continue to be available via the synchronization endpoints for a configurable number of days 
        /// (set to 180 days by default). Thereafter, the resources are truly deleted. The change version query parameters refer 
        /// to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders, so pathParams stays empty for this call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy, so adding Snapshot-Identifier or Authorization never changes the
            // shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Selected for consistency with the other calls, although GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // No Accept header is sent if the client returns null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when non-null, so omitted values leave the server's
            // defaults in effect. A value of 0 is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent. Either bound can be sent
            // alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is still sent as an explicit value. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot goes in a header, not the query string. Dictionary.Add throws if the
            // default headers already contain Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured before the factory can throw.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check in the getter applies on this read.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // The body is deserialized into the tracked-delete list type. The cast throws
            // InvalidCastException if Deserialize returns a different type.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            }
        
        /// <summary>
        /// Retrieves deleted resources based on change version. The synchronization endpoints can be used to keep a local copy 
        /// of the API data in synchronization with the host data. It also allows clients to track the notion of a \"deleted\" 
        /// item. When an item is \"deleted\" via the API (which actually means that it was marked for deletion in the database), 
        /// the deleted item will continue to be available via the synchronization endpoints for a configurable number of days 
        /// (set to 180 days by default). Thereafter, the resources are truly deleted. The change version query parameters refer 
        /// to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only. Use the WithHttpInfo form to read response headers.
             NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> localVarResponse = await DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The synchronization endpoints can be used to keep a local copy 
        /// of the API data in synchronization with the host data. It also allows clients to track the notion of a \"deleted\" 
        /// item. When an item is \"deleted\" via the API (which actually means that it was marked for deletion in the database), 
        /// the deleted item will continue to be available via the synchronization endpoints for a configurable number of days 
        /// (set to 180 days by default). Thereafter, the resources are truly deleted. The change version query parameters refer 
        /// to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same endpoint and parameter handling as the sync deletes call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy keeps the shared defaults untouched.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Matches the sync form's Content-Type selection.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is omitted when null is returned.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null filters are skipped. Zero and false values are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is sent as a header, matching the sync form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;
            
            // The getter rejects a multicast factory here too.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // Same deserialization and cast as the sync form.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            }
        
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
             // Passes all twelve filters through by position, so the argument order must match the
             // WithHttpInfo signature exactly.
             NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> localVarResponse = GetStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // List endpoint. The optional id below is a query filter, not a path segment.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy so shared defaults are not modified.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Kept for symmetry with the other calls, although GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // No Accept header is sent if null is returned.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging and change-version bounds are sent only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each field filter is independent and is added only when non-null. An empty string is
            // still sent as a filter value.
            if (contactTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            // educationOrganizationId is an int?, so 0 is sent as a real filter value.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            // Here id filters the list through the query string, unlike the by-id call that puts
            // it in the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Header, not query. This throws if the defaults already contain the same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is kept before the exception decision.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies here as well.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // The result is deserialized as a list of
            // RalvoBexStaffEducationOrganizationContactAssociation. Duplicate header names make
            // ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            }
        
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
             // Argument order must match the async WithHttpInfo signature.
             NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> localVarResponse = await GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // Same list endpoint as the sync form. id is a query filter here.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Same Content-Type selection as the sync form.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null filters are omitted. Zero and false are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Field filters are added independently when non-null.
            if (contactTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            // id is sent as a query filter, not a path value.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot header. Add throws on a duplicate header name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept.
            int statusCode = (int) response.StatusCode;
            
            // The getter rejects a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // Same list deserialization as the sync form.
            return new NorlaNix.Client.ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            }
        
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using GET is not recommended when the resource 
        /// has a descriptor value in the identifier; see GET with URL length limitations below). 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer 
        /// of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A unique value from the 'Snapshot-Identifier' header returned from a call to an '/deletes' resource endpoint. If not provided, a new snapshot value will be generated and sent on the response header. (optional)</param>
        /// <returns>RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only. The ETag and other headers are lost in this form.
             NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> localVarResponse = GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using GET is not recommended when the resource 
        /// has a descriptor value in the identifier; see GET with URL length limitations below). 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer 
        /// of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A unique value from the 'Snapshot-Identifier' header returned from a call to an '/deletes' resource endpoint. If not provided, a new snapshot value will be generated and sent on the response header. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // {id} is filled from pathParams["id"]. The two names must stay in step.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy, so conditional and snapshot headers stay local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Kept for symmetry, although GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is omitted if null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken, because a null id already threw above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when the caller has a previous ETag. Without it, the full
            // resource is always requested.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is independent of If-None-Match. Either, both or neither may be
            // sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured before the factory runs, so an unchanged-resource status is still
            // visible if the factory does not throw.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", response);
                if (exception != null)
                    throw exception;
            }

            // Deserialized as a single resource. The cast fails if Deserialize returns another
            // type.
            return new NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (RalvoBexStaffEducationOrganizationContactAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            }
        
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using GET is not recommended when the resource 
        /// has a descriptor value in the identifier; see GET with URL length limitations below). 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer 
        /// of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A unique value from the 'Snapshot-Identifier' header returned from a call to an '/deletes' resource endpoint. If not provided, a new snapshot value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only, as in the sync form.
             NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> localVarResponse = await GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using GET is not recommended when the resource 
        /// has a descriptor value in the identifier; see GET with URL length limitations below). 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer 
        /// of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A unique value from the 'Snapshot-Identifier' header returned from a call to an '/deletes' resource endpoint. If not provided, a new snapshot value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffEducationOrganizationContactAssociation)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // Placeholder and pathParams key must match.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Same selection as the sync form.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional GET only when an ETag is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Independent snapshot header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", response);
                if (exception != null)
                    throw exception;
            }

            // Single-resource deserialization, matching the sync form.
            return new NorlaNix.Client.ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (RalvoBexStaffEducationOrganizationContactAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            }
        
        /// <summary>
        /// Retrieves change version values (keys) for all deleted identity information for this resource. The synchronization 
        /// endpoints can be used to keep a local copy of the API data in synchronization with the host data. The change version 
        /// query parameters refer to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> KeyChangesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only. Total-Count and the snapshot header need the WithHttpInfo form.
             NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> localVarResponse = KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version values (keys) for all deleted identity information for this resource. The synchronization 
        /// endpoints can be used to keep a local copy of the API data in synchronization with the host data. The change version 
        /// query parameters refer to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path, so no path parameters are used.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Kept for symmetry with the other calls.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is omitted if null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null bounds are omitted. Zero is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is still sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot in a header. Add throws if a default header has the same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // Deserialized into the key-change list type.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            }
        
        /// <summary>
        /// Retrieves change version values (keys) for all deleted identity information for this resource. The synchronization 
        /// endpoints can be used to keep a local copy of the API data in synchronization with the host data. The change version 
        /// query parameters refer to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data only.
             NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> localVarResponse = await KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version values (keys) for all deleted identity information for this resource. The synchronization 
        /// endpoints can be used to keep a local copy of the API data in synchronization with the host data. The change version 
        /// query parameters refer to a sequence number that is exposed via the meta.changeVersion field in the resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">A unique value indicating the snapshot timestamp to be provided on the total-count header. Must be provided along with the totalCount query string parameter. If not provided, a new snapshot time value will be generated and sent on the response header. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>> KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same endpoint as the sync keyChanges call.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Matches the sync form.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null bounds are skipped. Zero and false are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot header, same rule as the sync form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", response);
                if (exception != null)
                    throw exception;
            }

            // Same key-change deserialization.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            }
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be 
        /// used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + 
        /// update). Resources with surrogate keys can be updated if the natural key is sent in the request body. This element 
        /// is constructed from the natural key values of the resource and is only used if there is already a stored resource 
        /// with the same elements. XML data is continued below.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        public void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // Discards the response, including any Location header that would give the new
             // resource's id. Use the WithHttpInfo form to read it.
             PostStaffEducationOrganizationContactAssociationWithHttpInfo(staffEducationOrganizationContactAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be 
        /// used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + 
        /// update). Resources with surrogate keys can be updated if the natural key is sent in the request body. This element 
        /// is constructed from the natural key values of the resource and is only used if there is already a stored resource 
        /// with the same elements. XML data is continued below.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // POST goes to the collection path. The server matches on the natural key, so no id is
            // sent.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // application/json is chosen because the body is sent as serialized JSON.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized before sending. A null argument cannot reach this point
                // because of the check above.
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", response);
                if (exception != null)
                    throw exception;
            }

            // No model is returned. Headers such as Location are kept in the dictionary.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be 
        /// used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + 
        /// update). Resources with surrogate keys can be updated if the natural key is sent in the request body. This element 
        /// is constructed from the natural key values of the resource and is only used if there is already a stored resource 
        /// with the same elements. XML data is continued below.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // Awaits and discards the response.
             await PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(staffEducationOrganizationContactAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be 
        /// used to create or update resources. In database terms, this is often referred to as an \"upsert\" operation (insert + 
        /// update). Resources with surrogate keys can be updated if the natural key is sent in the request body. This element 
        /// is constructed from the natural key values of the resource and is only used if there is already a stored resource 
        /// with the same elements. XML data is continued below.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // Collection path, upsert by natural key.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                // Serialized body, as in the sync form.
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", response);
                if (exception != null)
                    throw exception;
            }

            // Data is null. Headers are returned.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. You should use the resource identifier returned in 
        /// the Location header value from a POST operation. Then, send the updated representation of the resource in the same 
        /// format it was retrieved, with all the parent and child elements included. An exception to this rule is described below, 
        /// in the section Updates with Hyperlinks. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        public void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // Discards the response. Errors surface only as exceptions.
             PutStaffEducationOrganizationContactAssociationWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. You should use the resource identifier returned in 
        /// the Location header value from a POST operation. Then, send the updated representation of the resource in the same 
        /// format it was retrieved, with all the parent and child elements included. An exception to this rule is described below, 
        /// in the section Updates with Hyperlinks. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // Both id and body are required. id selects the resource in the path and the body
            // replaces it.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, the server can reject the update when the stored ETag differs.
            // Without it, the update is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                // Serialized body. A null model already threw above.
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", response);
                if (exception != null)
                    throw exception;
            }

            // No model is returned for PUT.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. You should use the resource identifier returned in 
        /// the Location header value from a POST operation. Then, send the updated representation of the resource in the same 
        /// format it was retrieved, with all the parent and child elements included. An exception to this rule is described below, 
        /// in the section Updates with Hyperlinks. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // Awaits and discards the response.
             await PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. You should use the resource identifier returned in 
        /// the Location header value from a POST operation. Then, send the updated representation of the resource in the same 
        /// format it was retrieved, with all the parent and child elements included. An exception to this rule is described below, 
        /// in the section Updates with Hyperlinks. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Resource the operation should take place on.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;staffEducationOrganizationContactAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // Path placeholder and pathParams key must match.
            var path = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when non-null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null check.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional update only when an ETag is supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                // Serialized body, as in the sync form.
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Raw status is kept.
            int statusCode = (int) response.StatusCode;
            
            // The multicast check applies.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", response);
                if (exception != null)
                    throw exception;
            }

            // Data is null. Headers are returned.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString() ?? string.Empty),
                null);
            }
        
    }
}
