using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.Api.Resources {
    public class EducationOrganizationNetworkAssociationsApi : IEducationOrganizationNetworkAssociationsApi, IApiAccessor {
        public EducationOrganizationNetworkAssociationsApi(string basePath) {
            // A new Configuration is built here rather than taken from Configuration.Default, so
            // the token and default headers set on the shared default do not apply to this
            // instance.
            Configuration = new Configuration {BasePath = basePath};

            // The factory is taken once, at construction. Later changes to
            // Configuration.DefaultExceptionFactory do not reach this instance unless
            // ExceptionFactory is set again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public EducationOrganizationNetworkAssociationsApi(Configuration configuration = null) {
            // When no configuration is passed, this instance shares Configuration.Default by
            // reference. Its token, headers and ApiClient are then the same objects every other
            // default-built API class uses.
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // The factory is taken once, at construction, and is not reread from Configuration
            // afterwards.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// This reads the RestClient's current base URL, so it follows whatever ApiClient
        /// Configuration holds now, not the basePath given to the constructor.
        /// </summary>
        public string GetBasePath() { return this.Configuration.ApiClient.RestClient.BaseUrl.ToString(); }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath) {
            // do nothing
        }

        /// <summary>
        /// Every request reads Configuration fresh, so replacing it affects all later calls,
        /// including the ApiClient, token and default headers used.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Reading this property throws InvalidOperationException when the delegate holds more than
        /// one target, so a factory combined with += fails at the first API call rather than when
        /// it is set. Only one factory may decide whether a response becomes an exception.
        /// </summary>
        public ExceptionFactory ExceptionFactory {
            get {
                // The invocation list is read on every access, and each request method reads the
                // property twice (null test, then call). Both reads go through this check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }
            // The setter accepts null and multicast delegates without checking. A null factory
            // turns off response checking, and every caller then returns whatever status code came
            // back.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader() { return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader); }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) { this.Configuration.AddDefaultHeader(key, value); }

        /// <summary>
        ///     Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns></returns>
        public void DeleteEducationOrganizationNetworkAssociationById(string id, string ifMatch = null) {
            // The ApiResponse is discarded, so the status code and headers (such as a new ETag)
            // are not visible to callers of this overload.
            DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        ///     Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->DeleteEducationOrganizationNetworkAssociationById");

            // {id} is filled from pathParams by the ApiClient. The key "id" added below must match
            // this placeholder.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header dictionary starts as a copy of Configuration.DefaultHeader, so the
            // Accept, If-Match and Authorization entries added below never change the shared
            // defaults. Dictionary.Add throws ArgumentException if DefaultHeader already holds
            // "Accept" or "If-Match".
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            // The Content-Type is chosen even for DELETE with no body, because CallApi takes it as
            // a required argument.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // SelectHeaderAccept may return null, and in that case no Accept header is added.
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The null test is always true here, because null ids are rejected above. It keeps the
            // same shape as the optional parameters.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete is not conditional on the
            // caller's ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The cast keeps whatever code RestSharp reports. A transport failure usually shows as
            // 0, and only the factory decides whether that throws.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The status code alone never throws here. Whether a 4xx/5xx or a transport failure
            // becomes an exception depends only on the factory, and the operation name passed in
            // is the one that appears in what it builds.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteEducationOrganizationNetworkAssociationById", localVarResponse);

                if (exception != null) throw exception;
            }

            // Delete returns no body, so Data is always null. Headers are flattened with
            // ToDictionary, which throws ArgumentException if the response repeats a header name.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        ///     Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns></returns>
        public async Task DeleteEducationOrganizationNetworkAssociationByIdAsync(string id, string ifMatch = null) {
            // The status and headers are discarded. Exceptions from the factory still propagate
            // through the await.
            await DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        ///     Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->DeleteEducationOrganizationNetworkAssociationById");

            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, as in the synchronous delete.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory is read twice here, and the multicast check runs on each read.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteEducationOrganizationNetworkAssociationById", localVarResponse);

                if (exception != null) throw exception;
            }

            // Data is null for delete. Duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        ///     Retrieves deleted resources based on change version.  The use of the change version is to help the API
        ///     consumer with pagination and tracking of updates in the resource.  See the Tracked Changes Guide from
        ///     RalvoBex for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the deleted items greater than this
        ///     value are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the deleted items equal to or less
        ///     than this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete> DeletesEducationOrganizationNetworkAssociations(int? offset = null,
                                                                                                                                 int? limit = null,
                                                                                                                                 long? minChangeVersion = null,
                                                                                                                                 long? maxChangeVersion = null,
                                                                                                                                 bool? totalCount = null,
                                                                                                                                 bool? useSnapshot = null) {
            // Only Data is returned, so the Total-Count header requested with totalCount=true is
            // lost. Use the WithHttpInfo variant to read it.
            var response = DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves deleted resources based on change version.  The use of the change version is to help the API
        ///     consumer with pagination and tracking of updates in the resource.  See the Tracked Changes Guide from
        ///     RalvoBex for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the deleted items greater than this
        ///     value are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the deleted items equal to or less
        ///     than this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided.
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>> DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null,
                                                                                                                                                                int? limit = null,
                                                                                                                                                                long? minChangeVersion = null,
                                                                                                                                                                long? maxChangeVersion = null,
                                                                                                                                                                bool? totalCount = null,
                                                                                                                                                                bool? useSnapshot = null) {
            // Nothing is required here. A call with all nulls sends no query string, and the
            // server applies its own offset/limit defaults.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Each optional value is sent only when not null. Passing 0 for offset or limit sends
            // "0" explicitly, which differs from leaving it out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version window is exclusive below and inclusive above, so the next page
            // after maxChangeVersion N starts with minChangeVersion N, with no overlap and no gap.
            // For example, 100..200 then 200..300.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total only appears in the response headers. With limit=0 and totalCount=true a
            // caller gets the count with an empty list.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes as a header, not a query parameter, rendered through
            // ParameterToString.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // A failed request only throws if the factory returns an exception. Otherwise
            // Deserialize runs on whatever body came back.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of delete records. If deserialization yields
            // null, the cast gives a null list rather than throwing.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>)));
        }

        /// <summary>
        ///     Retrieves deleted resources based on change version.  The use of the change version is to help the API
        ///     consumer with pagination and tracking of updates in the resource.  See the Tracked Changes Guide from
        ///     RalvoBex for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the deleted items greater than this
        ///     value are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the deleted items equal to or less
        ///     than this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>> DeletesEducationOrganizationNetworkAssociationsAsync(int? offset = null,
                                                                                                                                                        int? limit = null,
                                                                                                                                                        long? minChangeVersion = null,
                                                                                                                                                        long? maxChangeVersion = null,
                                                                                                                                                        bool? totalCount = null,
                                                                                                                                                        bool? useSnapshot = null) {
            // Only Data is returned, so Total-Count is dropped.
            ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>> response = await DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves deleted resources based on change version.  The use of the change version is to help the API
        ///     consumer with pagination and tracking of updates in the resource.  See the Tracked Changes Guide from
        ///     RalvoBex for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the deleted items greater than this
        ///     value are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the deleted items equal to or less
        ///     than this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided.
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>>> DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null,
                                                                                                                                                                                     int? limit = null,
                                                                                                                                                                                     long? minChangeVersion = null,
                                                                                                                                                                                     long? maxChangeVersion = null,
                                                                                                                                                                                     bool? totalCount = null,
                                                                                                                                                                                     bool? useSnapshot = null) {
            // This is the same endpoint and parameter handling as the synchronous deletes call, so
            // the two must change together.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Optional values are sent only when not null. Explicit zeros are sent as "0".
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion is exclusive and maxChangeVersion inclusive, so adjacent windows
            // can share a boundary value without repeating records.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header here, like in the other calls.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory turns an error status into an exception.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // The list may be null if the body does not deserialize to content.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>)));
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;natural\&quot; identifying values as provided by resource schema's
        ///     identity element.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="pageToken">
        ///     The pointer to a shared resource cached on server and that identifies where to retrieve the
        ///     next result set given the pageSize. (optional)
        /// </param>
        /// <param name="pageSize">
        ///     Applicable with non-null value of 'pageToken' and '0' value of 'totalCount' to indicate the
        ///     size of result set. (optional)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, this then enables the pageToken on the cloud server side which can be
        ///     returned in the 'Location' header of the response and requested with pageSize in the next GET request
        ///     for the next page of results.  Not enumerating the total number of resources could improve query performance. (optional, default to false)
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134 (optional)</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;</returns>
        public List<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociations(int? offset = null,
                                                                                                            int? limit = null,
                                                                                                            string pageToken = null,
                                                                                                            int? pageSize = null,
                                                                                                            long? minChangeVersion = null,
                                                                                                            long? maxChangeVersion = null,
                                                                                                            bool? totalCount = null,
                                                                                                            long? memberEducationOrganizationId = null,
                                                                                                            long? educationOrganizationNetworkId = null,
                                                                                                            DateTime? beginDate = null,
                                                                                                            DateTime? endDate = null,
                                                                                                            string id = null,
                                                                                                            bool? useSnapshot = null) {
            // Only Data is returned, so Total-Count and the Location header that carries the next
            // page token are lost here.
            var response = GetEducationOrganizationNetworkAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, memberEducationOrganizationId, educationOrganizationNetworkId, beginDate, endDate, id, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;natural\&quot; identifying values as provided by resource schema's
        ///     identity element.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="pageToken">The pointer to a shared resource cached on server and that identifies where to retrieve the next result set given the pageSize.</param>
        /// <param name="pageSize">Applicable with non-null value of 'pageToken' and '0' value of 'totalCount' to indicate the size of result set.</param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, this then enables the pageToken on the cloud server side which can be
        ///     returned in the 'Location' header of the response and requested with pageSize in the next GET request
        ///     for the next page of results.  Not enumerating the total number of resources could improve query performance.
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;</returns>
        public ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null,
                                                                                                                                       int? limit = null,
                                                                                                                                       string pageToken = null,
                                                                                                                                       int? pageSize = null,
                                                                                                                                       long? minChangeVersion = null,
                                                                                                                                       long? maxChangeVersion = null,
                                                                                                                                       bool? totalCount = null,
                                                                                                                                       long? memberEducationOrganizationId = null,
                                                                                                                                       long? educationOrganizationNetworkId = null,
                                                                                                                                       DateTime? beginDate = null,
                                                                                                                                       DateTime? endDate = null,
                                                                                                                                       string id = null,
                                                                                                                                       bool? useSnapshot = null) {
            // All thirteen filters are optional. None is checked against another, so
            // pageToken/pageSize and offset/limit can all be sent together and the server decides.
            var path = "/ralvobex/educationOrganizationNetworkAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Each filter is added only when not null, in the order listed.
            // ParameterToKeyValuePairs may expand one value into several pairs, which is why
            // AddRange is used.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is passed as it stands. It comes from a previous response's Location
            // header, and the token paging applies when totalCount is false.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is sent even without a pageToken. Per the parameter docs it only has an
            // effect with a token and totalCount false.
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (memberEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "memberEducationOrganizationId", memberEducationOrganizationId)); // query parameter
            if (educationOrganizationNetworkId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationNetworkId", educationOrganizationNetworkId)); // query parameter
            // Dates are formatted by ParameterToKeyValuePairs, not here. The server uses only the
            // date part, so a time of day is ignored.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // A single id string is sent, so only one id value goes through this parameter.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is a header. Asking for it keeps page-to-page results consistent only
            // where the server supports snapshots.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Error statuses reach the caller only through the factory.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // A null or empty body gives a null list rather than an empty one.
            return new ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexEducationOrganizationNetworkAssociation>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexEducationOrganizationNetworkAssociation>)));
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;natural\&quot; identifying values as provided by resource schema's
        ///     identity element.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="pageToken">
        ///     The pointer to a shared resource cached on server and that identifies where to retrieve the
        ///     next result set given the pageSize. (optional)
        /// </param>
        /// <param name="pageSize">
        ///     Applicable with non-null value of 'pageToken' and '0' value of 'totalCount' to indicate the
        ///     size of result set. (optional)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, this then enables the pageToken on the cloud server side which can be
        ///     returned in the 'Location' header of the response and requested with pageSize in the next GET request
        ///     for the next page of results.  Not enumerating the total number of resources could improve query performance. (optional, default to false)
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134 (optional)</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;</returns>
        public async Task<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsAsync(int? offset = null,
                                                                                                                               int? limit = null,
                                                                                                                               string pageToken = null,
                                                                                                                               int? pageSize = null,
                                                                                                                               long? minChangeVersion = null,
                                                                                                                               long? maxChangeVersion = null,
                                                                                                                               bool? totalCount = null,
                                                                                                                               long? memberEducationOrganizationId = null,
                                                                                                                               long? educationOrganizationNetworkId = null,
                                                                                                                               DateTime? beginDate = null,
                                                                                                                               DateTime? endDate = null,
                                                                                                                               string id = null,
                                                                                                                               bool? useSnapshot = null) {
            // Only Data is returned, so the Location and Total-Count headers are lost.
            ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> response = await GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, memberEducationOrganizationId, educationOrganizationNetworkId, beginDate, endDate, id, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;natural\&quot; identifying values as provided by resource schema's
        ///     identity element.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="pageToken">The pointer to a shared resource cached on server and that identifies where to retrieve the next result set given the pageSize.</param>
        /// <param name="pageSize">Applicable with non-null value of 'pageToken' and '0' value of 'totalCount' to indicate the size of result set.</param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, this then enables the pageToken on the cloud server side which can be
        ///     returned in the 'Location' header of the response and requested with pageSize in the next GET request
        ///     for the next page of results.  Not enumerating the total number of resources could improve query performance.
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationNetworkAssociation&gt;)</returns>
        public async Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null,
                                                                                                                                                        int? limit = null,
                                                                                                                                                        string pageToken = null,
                                                                                                                                                        int? pageSize = null,
                                                                                                                                                        long? minChangeVersion = null,
                                                                                                                                                        long? maxChangeVersion = null,
                                                                                                                                                        bool? totalCount = null,
                                                                                                                                                        long? memberEducationOrganizationId = null,
                                                                                                                                                        long? educationOrganizationNetworkId = null,
                                                                                                                                                        DateTime? beginDate = null,
                                                                                                                                                        DateTime? endDate = null,
                                                                                                                                                        string id = null,
                                                                                                                                                        bool? useSnapshot = null) {
            // This mirrors the synchronous list call. The parameter set and order must be kept in
            // step.
            var path = "/ralvobex/educationOrganizationNetworkAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Each optional filter is sent only when not null.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken comes from a prior Location header and is sent as it stands.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (memberEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "memberEducationOrganizationId", memberEducationOrganizationId)); // query parameter
            if (educationOrganizationNetworkId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationNetworkId", educationOrganizationNetworkId)); // query parameter
            // The server keeps only the date part of these values.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is sent as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error status throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // The list is null when nothing deserializes.
            return new ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexEducationOrganizationNetworkAssociation>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexEducationOrganizationNetworkAssociation>)));
        }

        /// <summary>
        ///     Retrieves a specific resource using the resource's identifier (the 'id' value).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>RalvoBexEducationOrganizationNetworkAssociation</returns>
        public RalvoBexEducationOrganizationNetworkAssociation GetEducationOrganizationNetworkAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
            // Only the resource is returned. The ETag needed later for If-Match and If-None-Match
            // is in the headers, which only the WithHttpInfo variant exposes.
            var response = GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves a specific resource using the resource's identifier (the 'id' value).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>ApiResponse of RalvoBexEducationOrganizationNetworkAssociation</returns>
        public ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->GetEducationOrganizationNetworkAssociationsById");

            // {id} is filled from pathParams under the key "id".
            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is always present here, because null was rejected above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-None-Match set, an unchanged resource may come back as 304 with no body.
            // Unless the factory throws, Data is then null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Error statuses throw only through the factory.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociationsById", localVarResponse);

                if (exception != null) throw exception;
            }

            // An empty body, as with a 304, deserializes to null here.
            return new ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexEducationOrganizationNetworkAssociation) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexEducationOrganizationNetworkAssociation)));
        }

        /// <summary>
        ///     Retrieves a specific resource using the resource's identifier (the 'id' value).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of RalvoBexEducationOrganizationNetworkAssociation</returns>
        public async Task<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
            // Only Data is returned, so the ETag is lost.
            ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> response = await GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves a specific resource using the resource's identifier (the 'id' value).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationNetworkAssociation)</returns>
        public async Task<ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->GetEducationOrganizationNetworkAssociationsById");

            // This mirrors the synchronous single-item GET.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is always set here, because it is validated above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A matching ETag can yield 304 with no body, and Data is then null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether a non-success status throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociationsById", localVarResponse);

                if (exception != null) throw exception;
            }

            // An empty body deserializes to null.
            return new ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexEducationOrganizationNetworkAssociation) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexEducationOrganizationNetworkAssociation)));
        }

        /// <summary>
        ///     Retrieves counts for the number of resources available by change version ranges.  This information should be
        ///     used to help partition data sets for parallel background processing of large data sets. Query parameters
        ///     must match those found on the GET all operation in order to get an accurate count.  See the Tracked
        ///     Changes section of this documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">
        ///     Indicates the number of ranges to provide as a product of the total count of resources that would
        ///     be returned using the given query parameters. Defaults to 10.  This parameter is ignored if an explicit
        ///     maxChangeVersion is provided in the query string.  (optional, default to 10)
        /// </param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only partitions with resources greater than this value are returned. (optional)</param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only partitions with resources equal to or less than
        ///     this value are returned. If provided, the 'number' path parameter is ignored. (optional)
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134 (optional)</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetEducationOrganizationNetworkAssociationsPartitions(int? number = null,
                                                                                       long? minChangeVersion = null,
                                                                                       long? maxChangeVersion = null,
                                                                                       long? memberEducationOrganizationId = null,
                                                                                       long? educationOrganizationNetworkId = null,
                                                                                       DateTime? beginDate = null,
                                                                                       DateTime? endDate = null,
                                                                                       string id = null,
                                                                                       bool? useSnapshot = null) {
            // Only Data is returned, with the headers discarded.
            var response = GetEducationOrganizationNetworkAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, memberEducationOrganizationId, educationOrganizationNetworkId, beginDate, endDate, id, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves counts for the number of resources available by change version ranges.  This information should be
        ///     used to help partition data sets for parallel background processing of large data sets. Query parameters
        ///     must match those found on the GET all operation in order to get an accurate count.  See the Tracked
        ///     Changes section of this documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">
        ///     Indicates the number of ranges to provide as a product of the total count of resources that would
        ///     be returned using the given query parameters. Defaults to 10.  This parameter is ignored if an explicit
        ///     maxChangeVersion is provided in the query string.
        /// </param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only partitions with resources greater than this value are returned.</param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only partitions with resources equal to or less than
        ///     this value are returned. If provided, the 'number' path parameter is ignored.
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetEducationOrganizationNetworkAssociationsPartitionsWithHttpInfo(int? number = null,
                                                                                                                 long? minChangeVersion = null,
                                                                                                                 long? maxChangeVersion = null,
                                                                                                                 long? memberEducationOrganizationId = null,
                                                                                                                 long? educationOrganizationNetworkId = null,
                                                                                                                 DateTime? beginDate = null,
                                                                                                                 DateTime? endDate = null,
                                                                                                                 string id = null,
                                                                                                                 bool? useSnapshot = null) {
            // The filters must match those of the list call for the counts to line up with what
            // the list call returns.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // number is sent only when given, and the server defaults to 10. It has no effect when
            // maxChangeVersion is also sent.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // An explicit maxChangeVersion makes the server ignore number, so only one of the two
            // drives how ranges are split.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (memberEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "memberEducationOrganizationId", memberEducationOrganizationId)); // query parameter
            if (educationOrganizationNetworkId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationNetworkId", educationOrganizationNetworkId)); // query parameter
            // The server uses only the date part of these values.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is a header, so range counts and later page reads can come from the
            // same snapshot where supported.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociationsPartitions", localVarResponse);

                if (exception != null) throw exception;
            }

            // The body is deserialized as InlineResponse200 and may be null.
            return new ApiResponse<InlineResponse200>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(localVarResponse, typeof(InlineResponse200)));
        }

        /// <summary>
        ///     Retrieves counts for the number of resources available by change version ranges.  This information should be
        ///     used to help partition data sets for parallel background processing of large data sets. Query parameters
        ///     must match those found on the GET all operation in order to get an accurate count.  See the Tracked
        ///     Changes section of this documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">
        ///     Indicates the number of ranges to provide as a product of the total count of resources that would
        ///     be returned using the given query parameters. Defaults to 10.  This parameter is ignored if an explicit
        ///     maxChangeVersion is provided in the query string. (optional, default to 10)
        /// </param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only partitions with resources greater than this value are returned. (optional)</param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only partitions with resources equal to or less than
        ///     this value are returned. If provided, the 'number' path parameter is ignored. (optional)
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS. (optional)
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;. (optional)
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134 (optional)</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of InlineResponse200</returns>
        public async Task<InlineResponse200> GetEducationOrganizationNetworkAssociationsPartitionsAsync(int? number = null,
                                                                                                        long? minChangeVersion = null,
                                                                                                        long? maxChangeVersion = null,
                                                                                                        long? memberEducationOrganizationId = null,
                                                                                                        long? educationOrganizationNetworkId = null,
                                                                                                        DateTime? beginDate = null,
                                                                                                        DateTime? endDate = null,
                                                                                                        string id = null,
                                                                                                        bool? useSnapshot = null) {
            // Only Data is returned.
            ApiResponse<InlineResponse200> response = await GetEducationOrganizationNetworkAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, memberEducationOrganizationId, educationOrganizationNetworkId, beginDate, endDate, id, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves counts for the number of resources available by change version ranges.  This information should be
        ///     used to help partition data sets for parallel background processing of large data sets. Query parameters
        ///     must match those found on the GET all operation in order to get an accurate count.  See the Tracked
        ///     Changes section of this documentation for additional information.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">
        ///     Indicates the number of ranges to provide as a product of the total count of resources that would
        ///     be returned using the given query parameters. Defaults to 10.  This parameter is ignored if an explicit
        ///     maxChangeVersion is provided in the query string.
        /// </param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only partitions with resources greater than this value are returned.</param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only partitions with resources equal to or less than
        ///     this value are returned. If provided, the 'number' path parameter is ignored.
        /// </param>
        /// <param name="memberEducationOrganizationId">
        ///     An optional filter that can be used to identify the member education organization
        ///     that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="educationOrganizationNetworkId">
        ///     An optional filter that can be used to identify the network that manages a collection of
        ///     member education organizations that currently manage data in an RalvoBex ODS.
        /// </param>
        /// <param name="beginDate">
        ///     An optional filter to specify the earliest association date for returned records. Only
        ///     the date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="endDate">
        ///     An optional filter to specify the latest association date for returned records. Only the
        ///     date portion will be used in the query. Valid datetime format should be \&quot;yyyy-mm-dd\&quot;.
        /// </param>
        /// <param name="id">Same as '_id' in the GET item result. In some scenarios the 'id' brings significant performance improvement when filtering with multiple values.  For example: id&#x3D;123&amp;id&#x3D;134</param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async Task<ApiResponse<InlineResponse200>> GetEducationOrganizationNetworkAssociationsPartitionsAsyncWithHttpInfo(int? number = null,
                                                                                                                                   long? minChangeVersion = null,
                                                                                                                                   long? maxChangeVersion = null,
                                                                                                                                   long? memberEducationOrganizationId = null,
                                                                                                                                   long? educationOrganizationNetworkId = null,
                                                                                                                                   DateTime? beginDate = null,
                                                                                                                                   DateTime? endDate = null,
                                                                                                                                   string id = null,
                                                                                                                                   bool? useSnapshot = null) {
            // This mirrors the synchronous partitions call. The filters must match the list call.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // number has no effect when maxChangeVersion is sent.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (memberEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "memberEducationOrganizationId", memberEducationOrganizationId)); // query parameter
            if (educationOrganizationNetworkId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationNetworkId", educationOrganizationNetworkId)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetEducationOrganizationNetworkAssociationsPartitions", localVarResponse);

                if (exception != null) throw exception;
            }

            // The result may be null.
            return new ApiResponse<InlineResponse200>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(localVarResponse, typeof(InlineResponse200)));
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;secondary\&quot; identifying values as provided by the uniqueId element.
        ///     For additional information on unique identification, please refer to the RalvoBex White Paper titled Identity
        ///     Management in the RalvoBex ODS/API: Part III â€“ API Guide.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange> KeyChangesEducationOrganizationNetworkAssociations(int? offset = null,
                                                                                                                                           int? limit = null,
                                                                                                                                           long? minChangeVersion = null,
                                                                                                                                           long? maxChangeVersion = null,
                                                                                                                                           bool? totalCount = null,
                                                                                                                                           bool? useSnapshot = null) {
            // Only Data is returned, so Total-Count is dropped.
            var response = KeyChangesEducationOrganizationNetworkAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;secondary\&quot; identifying values as provided by the uniqueId element.
        ///     For additional information on unique identification, please refer to the RalvoBex White Paper titled Identity
        ///     Management in the RalvoBex ODS/API: Part III â€“ API Guide.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided.
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>> KeyChangesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null,
                                                                                                                                                                      int? limit = null,
                                                                                                                                                                      long? minChangeVersion = null,
                                                                                                                                                                      long? maxChangeVersion = null,
                                                                                                                                                                      bool? totalCount = null,
                                                                                                                                                                      bool? useSnapshot = null) {
            // This is the key-change feed. Its paging and change-version rules match the deletes
            // endpoint.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Optional values are sent only when not null. Explicit zeros are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion is exclusive and maxChangeVersion inclusive, so consecutive windows
            // can share a boundary.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // A null or empty body gives a null list.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>)));
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;secondary\&quot; identifying values as provided by the uniqueId element.
        ///     For additional information on unique identification, please refer to the RalvoBex White Paper titled Identity
        ///     Management in the RalvoBex ODS/API: Part III â€“ API Guide.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned. (optional, default to 25)
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned. (optional)
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned. (optional)
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>> KeyChangesEducationOrganizationNetworkAssociationsAsync(int? offset = null,
                                                                                                                                                                int? limit = null,
                                                                                                                                                                long? minChangeVersion = null,
                                                                                                                                                                long? maxChangeVersion = null,
                                                                                                                                                                bool? totalCount = null,
                                                                                                                                                                bool? useSnapshot = null) {
            // Only Data is returned.
            ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>> response = await KeyChangesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return response.Data;
        }

        /// <summary>
        ///     Retrieves resources using the \&quot;secondary\&quot; identifying values as provided by the uniqueId element.
        ///     For additional information on unique identification, please refer to the RalvoBex White Paper titled Identity
        ///     Management in the RalvoBex ODS/API: Part III â€“ API Guide.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">
        ///     Sets the maximum number of items that should be returned in the results.  When using the
        ///     'totalCount' property, this limit can be set to 0 so that no records are returned.
        /// </param>
        /// <param name="minChangeVersion">
        ///     Sets the lower bound on change versions, and only the resources greater than this value
        ///     are returned.
        /// </param>
        /// <param name="maxChangeVersion">
        ///     Sets the upper bound on change versions, and only the resources equal to or less than
        ///     this value are returned.
        /// </param>
        /// <param name="totalCount">
        ///     Indicates if the total number of items available should be returned in the 'Total-Count'
        ///     header of the response.  If set to false, 'Total-Count' header will not be provided.
        /// </param>
        /// <param name="useSnapshot">
        ///     Indicates that, if possible (e.g. resource supports Snapshot pattern, etc), the API server should
        ///     use alternate database resources for use in responding to a query request with the intention of queried data
        ///     consistency among multiple pages.
        /// </param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>>> KeyChangesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null,
                                                                                                                                                                                                   int? limit = null,
                                                                                                                                                                                                   long? minChangeVersion = null,
                                                                                                                                                                                                   long? maxChangeVersion = null,
                                                                                                                                                                                                   bool? totalCount = null,
                                                                                                                                                                                                   bool? useSnapshot = null) {
            // This mirrors the synchronous key-change call.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Optional values are sent only when not null.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesEducationOrganizationNetworkAssociations", localVarResponse);

                if (exception != null) throw exception;
            }

            // The list may be null.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>)));
        }

        /// <summary>
        ///     Adds a new resource using a server assigned resource identifier
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <returns></returns>
        public void PostEducationOrganizationNetworkAssociation(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation) {
            // The response is discarded. The server-assigned id, reported in the headers, is only
            // visible through the WithHttpInfo variant.
            PostEducationOrganizationNetworkAssociationWithHttpInfo(educationOrganizationNetworkAssociation);
        }

        /// <summary>
        ///     Adds a new resource using a server assigned resource identifier
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostEducationOrganizationNetworkAssociationWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation) {
            // verify the required parameter 'educationOrganizationNetworkAssociation' is set
            if (educationOrganizationNetworkAssociation == null) throw new ApiException(400, "Missing required parameter 'educationOrganizationNetworkAssociation' when calling EducationOrganizationNetworkAssociationsApi->PostEducationOrganizationNetworkAssociation");

            // POST goes to the collection path, and the server assigns the resource id.
            var path = "/ralvobex/educationOrganizationNetworkAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized by the ApiClient before sending, so its JSON settings decide
            // the field names and null handling.
            if (educationOrganizationNetworkAssociation != null && educationOrganizationNetworkAssociation.GetType() != typeof(byte[])) postBody = Configuration.ApiClient.Serialize(educationOrganizationNetworkAssociation); // http body (model) parameter
            else postBody = educationOrganizationNetworkAssociation; // byte array

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostEducationOrganizationNetworkAssociation", localVarResponse);

                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null. The new resource's location must be read from
            // the headers.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        ///     Adds a new resource using a server assigned resource identifier
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <returns>Task of void</returns>
        public async Task PostEducationOrganizationNetworkAssociationAsync(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation) {
            // The response and headers are discarded.
            await PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(educationOrganizationNetworkAssociation);
        }

        /// <summary>
        ///     Adds a new resource using a server assigned resource identifier
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation) {
            // verify the required parameter 'educationOrganizationNetworkAssociation' is set
            if (educationOrganizationNetworkAssociation == null) throw new ApiException(400, "Missing required parameter 'educationOrganizationNetworkAssociation' when calling EducationOrganizationNetworkAssociationsApi->PostEducationOrganizationNetworkAssociation");

            // POST goes to the collection path, as in the synchronous create.
            var path = "/ralvobex/educationOrganizationNetworkAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The body is serialized through the ApiClient.
            if (educationOrganizationNetworkAssociation != null && educationOrganizationNetworkAssociation.GetType() != typeof(byte[])) postBody = Configuration.ApiClient.Serialize(educationOrganizationNetworkAssociation); // http body (model) parameter
            else postBody = educationOrganizationNetworkAssociation; // byte array

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostEducationOrganizationNetworkAssociation", localVarResponse);

                if (exception != null) throw exception;
            }

            // Data is null, and the headers carry the result.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        ///     Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns></returns>
        public void PutEducationOrganizationNetworkAssociation(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null) {
            // The response is discarded, so the new ETag is not returned.
            PutEducationOrganizationNetworkAssociationWithHttpInfo(id, educationOrganizationNetworkAssociation, ifMatch);
        }

        /// <summary>
        ///     Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutEducationOrganizationNetworkAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->PutEducationOrganizationNetworkAssociation");

            // verify the required parameter 'educationOrganizationNetworkAssociation' is set
            if (educationOrganizationNetworkAssociation == null) throw new ApiException(400, "Missing required parameter 'educationOrganizationNetworkAssociation' when calling EducationOrganizationNetworkAssociationsApi->PutEducationOrganizationNetworkAssociation");

            // The id goes in the path. The body is sent as given, and the path id is what selects
            // the resource.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is always set here, because it is validated above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without If-Match the update is not tied to a prior ETag and replaces the resource
            // whatever its current state.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized by the ApiClient.
            if (educationOrganizationNetworkAssociation != null && educationOrganizationNetworkAssociation.GetType() != typeof(byte[])) postBody = Configuration.ApiClient.Serialize(educationOrganizationNetworkAssociation); // http body (model) parameter
            else postBody = educationOrganizationNetworkAssociation; // byte array

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws, including a failed If-Match.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutEducationOrganizationNetworkAssociation", localVarResponse);

                if (exception != null) throw exception;
            }

            // Data is null, and the new ETag is in the headers.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        ///     Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns>Task of void</returns>
        public async Task PutEducationOrganizationNetworkAssociationAsync(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null) {
            // The response is discarded.
            await PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(id, educationOrganizationNetworkAssociation, ifMatch);
        }

        /// <summary>
        ///     Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Same as '_id' in the GET item result.  Same as the {id} in the URI. </param>
        /// <param name="educationOrganizationNetworkAssociation">The body of the resource supplied in the request.</param>
        /// <param name="ifMatch">The ETag header value used to prevent simultaneous updates of a resource entity instance.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationNetworkAssociationsApi->PutEducationOrganizationNetworkAssociation");

            // verify the required parameter 'educationOrganizationNetworkAssociation' is set
            if (educationOrganizationNetworkAssociation == null) throw new ApiException(400, "Missing required parameter 'educationOrganizationNetworkAssociation' when calling EducationOrganizationNetworkAssociationsApi->PutEducationOrganizationNetworkAssociation");

            // This mirrors the synchronous update.
            var path = "/ralvobex/educationOrganizationNetworkAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header 
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] {"application/json"};
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null) headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is always set here.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized through the ApiClient.
            if (educationOrganizationNetworkAssociation != null && educationOrganizationNetworkAssociation.GetType() != typeof(byte[])) postBody = Configuration.ApiClient.Serialize(educationOrganizationNetworkAssociation); // http body (model) parameter
            else postBody = educationOrganizationNetworkAssociation; // byte array

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await
                Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Only the factory decides whether an error throws.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutEducationOrganizationNetworkAssociation", localVarResponse);

                if (exception != null) throw exception;
            }

            // Data is null, and the headers carry the new ETag.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// This default turns every response into "no exception". Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so it applies only if a caller sets the property
        /// back to an equivalent delegate.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
    }
}
