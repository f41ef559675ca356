using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RestSharp;

using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentEducationOrganizationResponsibilityAssociationsApi : IStudentEducationOrganizationResponsibilityAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Sets the ExceptionFactory used to decorate an ApiResponse with
        /// the internal logic to process from 'RestClientException' to
        /// 'ApiException'. This is a intended intermediate step provided
        /// in order to avoid a breaking change to invoke the ApiException
        /// constructor for providing the inner exception independently
        /// of the outer exceptions that are handled by the logic that
        /// performs HTTP request lifetime.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationResponsibilityAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public StudentEducationOrganizationResponsibilityAssociationsApi(String basePath)
        {
            // This gives the instance its own configuration, so changes to it stay local to this
            // instance.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // Error mapping starts from the shared default factory; replacing it on this instance
            // does not affect other instances.
            this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationResponsibilityAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentEducationOrganizationResponsibilityAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) {
                // With no argument, this instance shares the process-wide default configuration,
                // so header, token or client changes made through it reach every other instance
                // that also uses the default.
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            } else {
                this.Configuration = configuration;
            }

            // Error mapping starts from the shared default factory whether or not a configuration
            // was passed in.
            this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;

        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the REST client inside the configuration, so it reflects the
            // client actually used for requests.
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
        public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate that combines several factories is refused here, so each failure maps
                // to one exception and no handler's result is silently dropped.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May be null when a caller assigns null; every request method checks for null and
                // then skips error mapping altogether.
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // A read-only view over the configuration's header dictionary, so callers cannot add
            // headers through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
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
            // Writes into the configuration, so an instance sharing the default configuration adds
            // the header for every instance that shares it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteStudentEducationOrganizationResponsibilityAssociationById (string id, string ifMatch = null)
        {
             // Only success or an exception reaches the caller; the status code and headers are
             // discarded.
             DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeleteStudentEducationOrganizationResponsibilityAssociationById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request, so the Accept, If-Match and Authorization entries below
            // never leak into the configuration's defaults. Add throws on duplicate keys, so if
            // the defaults already hold Accept or If-Match the request fails before it is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. Without it the delete is not conditional on the resource's
            // current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory no status is treated as an error, and even a failed response is
            // returned as a normal result.
            if (ExceptionFactory != null) {
                // The operation name tells the factory which call failed; the factory returns null
                // to accept the response.
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationResponsibilityAssociationById", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // ToDictionary throws if the response repeats a header name. A delete has no body, so
            // the data is always null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The Task of void
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Only success or an exception reaches the caller; the status code and headers are
             // discarded.
             await DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. The Task of ApiResponse
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeleteStudentEducationOrganizationResponsibilityAssociationById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request, so the added entries never leak into the configuration's
            // defaults. Add throws if the defaults already hold Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given, so a delete without it does not depend on the resource's
            // current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory every response, including a failure, is returned as a normal
            // result.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationResponsibilityAssociationById", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // ToDictionary throws if the response repeats a header name. The data is always null
            // here.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The following sort order is used: 1) Change version, and 2) ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list, so a Total-Count header requested through
             // totalCount is lost; use the WithHttpInfo variant to read it.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> localVarResponse = DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The following sort order is used: 1) Change version, and 2) ID.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The deletes endpoint orders its results by change version and then by ID, so offset
            // and limit page through a stable sequence.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null argument is left out of the query entirely, so the server's default applies
            // rather than an explicit value.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are optional and sent separately, so either one alone
            // narrows the range.
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header rather than a query parameter, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is passed on to deserialization instead of
            // raising an error.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The response headers are kept here, which is the only place the Total-Count header
            // can be read.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The following sort order is used: 1) Change version, and 2) ID. The Task of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list; headers such as Total-Count are discarded.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> localVarResponse = await DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The following sort order is used: 1) Change version, and 2) ID. The Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The deletes endpoint orders its results by change version and then by ID.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Arguments left null are not sent, so the server's defaults apply.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The headers kept here carry Total-Count when it was requested.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="responsibilityDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;</returns>
        public List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             // Returns only the list, so any Total-Count header is lost.
             ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> localVarResponse = GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="responsibilityDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path without an ID. Every filter below travels in the query string.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Only filters that are not null are sent; with none set the server returns its
            // default page of all records.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (responsibilityDescriptor != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            // Dates are turned into text by the client's parameter conversion, so the format sent
            // is set there rather than here.
            if (beginDate != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // This id is a query filter, unlike the by-ID methods, which place it in the path.
            if (id != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent as a header, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The response headers are kept here, which is where Total-Count can be read.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). The Task of List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="responsibilityDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             // Returns only the list; the response headers are discarded.
             ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> localVarResponse = await GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). The Task of ApiResponse (List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="responsibilityDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentEducationOrganizationResponsibilityAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path; the filters below go in the query string.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Only filters that are not null are sent.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (responsibilityDescriptor != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            if (beginDate != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // This id is a query filter, not a path segment.
            if (id != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent as a header, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The response headers are kept alongside the list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the record; the status code is discarded, so an unchanged response to
             // If-None-Match cannot be told apart here.
             ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> localVarResponse = GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            // The {id} placeholder is filled from the path parameters below; a null id was already
            // rejected before this point.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept,
            // If-None-Match or Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-None-Match the server can answer that the record is unchanged instead of
            // sending it; check the status code in the result for that case.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // A single record is deserialized here, not a list.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationResponsibilityAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). The Task of RalvoBexStudentEducationOrganizationResponsibilityAssociation
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the record; the status code is discarded.
             ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> localVarResponse = await GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). The Task of ApiResponse (RalvoBexStudentEducationOrganizationResponsibilityAssociation)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentEducationOrganizationResponsibilityAssociation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            // The {id} placeholder is filled from the path parameters below; a null id was already
            // rejected before this point.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept,
            // If-None-Match or Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. It lets the server reply that the record is unchanged.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // A single record is deserialized here, not a list.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationResponsibilityAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));
            
        }

        /// <summary>
        /// Retrieves changed resources based on change version. The following sort order is used: 1) Change version, 2) ID in reverse order.  Note this is in reverse order to handle use of the keyChanges endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list; any Total-Count header is lost.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> localVarResponse = KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves changed resources based on change version. The following sort order is used: 1) Change version, 2) ID in reverse order.  Note this is in reverse order to handle use of the keyChanges endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges endpoint orders by change version and then by ID in reverse, unlike
            // the deletes endpoint.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Arguments left null are not sent, so the server's defaults apply.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The response headers are kept alongside the list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves changed resources based on change version. The following sort order is used: 1) Change version, 2) ID in reverse order.  Note this is in reverse order to handle use of the keyChanges endpoint. The Task of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list; the response headers are discarded.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> localVarResponse = await KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves changed resources based on change version. The following sort order is used: 1) Change version, 2) ID in reverse order.  Note this is in reverse order to handle use of the keyChanges endpoint. The Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be returned.  (optional)</param>
        /// <param name="snapshotIdentifier">indicates which snapshot the resource in the request must now be operating upon.  This value comes from the snapshot-identifier response header of the POST snapshot-change-window acknowledgement. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges endpoint orders by change version and then by ID in reverse.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // Snapshot-Identifier.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // query params
            if (offset != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Arguments left null are not sent.
            if (limit != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsWithMultipleItems.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, and only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the successful result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a failed response is deserialized as if it were a success.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // The response headers are kept alongside the list.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the unique reference, as defined by the API configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentEducationOrganizationResponsibilityAssociation (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
             // The response and its headers are discarded; only success or an exception reaches
             // the caller.
             PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(studentEducationOrganizationResponsibilityAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the unique reference, as defined by the API configuration.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PostStudentEducationOrganizationResponsibilityAssociation");

            // Posting to the collection path creates or updates by the record's natural key, not
            // by an ID.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized before sending; the null case never reaches this point
            // because it was rejected above.
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            }

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a rejected post is returned as a normal result.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationResponsibilityAssociation", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // No body is deserialized; any details the server sends back are available only
            // through the headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the unique reference, as defined by the API configuration. The Task of void
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentEducationOrganizationResponsibilityAssociationAsync (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
             // Only success or an exception reaches the caller.
             await PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(studentEducationOrganizationResponsibilityAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the unique reference, as defined by the API configuration. The Task of ApiResponse
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PostStudentEducationOrganizationResponsibilityAssociation");

            // Posting to the collection path creates or updates by the record's natural key.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized before sending; a null model was rejected above.
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            }

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a rejected post is returned as a normal result.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationResponsibilityAssociation", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // No body is deserialized; only the status code and headers come back.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutStudentEducationOrganizationResponsibilityAssociation (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {
             // Only success or an exception reaches the caller.
             PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");

            // Both the id and the body are required, and both were checked above, before any
            // header is built.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. Without it the update is not conditional on the resource's
            // current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized before sending; a null model was rejected above.
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            }

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a rejected update is returned as a normal result.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationResponsibilityAssociation", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // No body is deserialized; only the status code and headers come back.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. The Task of void
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentEducationOrganizationResponsibilityAssociationAsync (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {
             // Only success or an exception reaches the caller.
             await PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. The Task of ApiResponse
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation">The JSON representation of the \&quot;studentEducationOrganizationResponsibilityAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");

            // Both the id and the body are required, and both were checked above.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParamsWithMultipleItems = new List<KeyValuePair<String, String>>();
            // A fresh copy per request. Add throws if the defaults already hold Accept or
            // If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json"
            };
            String localVarHttpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);
            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given, so an update without it does not depend on the resource's
            // current version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized before sending; a null model was rejected above.
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            }

            // authentication (BearerToken) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParamsWithMultipleItems, postBody, headerParams, formParams, fileParams, pathParams,
                localVarHttpContentType);

            // Read before error mapping so that it is also available to the result.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // With a null factory a rejected update is returned as a normal result.
            if (ExceptionFactory != null) {
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationResponsibilityAssociation", localVarResponse);
                if (exception != null) throw exception;
            }
            
            // No body is deserialized; only the status code and headers come back.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
