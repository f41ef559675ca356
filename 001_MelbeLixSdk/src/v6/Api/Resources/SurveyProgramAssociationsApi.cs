using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;


namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class SurveyProgramAssociationsApi : ISurveyProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// The field starts as a factory that always returns null, so reading ExceptionFactory
        /// never fails on an empty delegate before a constructor assigns the configured default.
        /// Every constructor shown replaces it straight away.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveyProgramAssociationsApi"/> class.
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        /// <returns></returns>
        public SurveyProgramAssociationsApi(String basePath)
        {
            // This constructor builds a fresh Configuration of its own, so headers and tokens set
            // on it do not leak into Configuration.Default or into other instances.
            Configuration = new Configuration { BasePath = basePath };
            // The exception factory is taken from Configuration after Configuration is assigned,
            // so the factory always belongs to this instance's own configuration rather than a
            // shared one.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveyProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration (the default configuration is used when null)</param>
        /// <returns></returns>
        public SurveyProgramAssociationsApi(Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default, so every instance
            // built without a configuration shares its headers, token and client, and changes made
            // through one are seen by all.
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // This runs after the null check above, so Configuration is never null here and the
            // factory is read from whichever configuration was chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read back from the REST client rather than stored here, so it
            // reflects whatever client the configuration currently holds.
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        /// <value>An instance of the ExceptionFactory</value>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter refuses a delegate that has more than one target, because invoking a
                // multicast delegate returns only the last target's result, so an exception built
                // by an earlier handler would be silently discarded. A factory combined with +=
                // therefore fails on the first read rather than dropping errors.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, including null or a combined delegate. Null switches
            // off the exception check in every call below, and a combined delegate is only
            // rejected later, when the getter is read.
            set => _exceptionFactory = value;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The default headers are wrapped read-only, so callers can inspect them through this
            // method but must change them through Configuration.
            return new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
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
            // This writes into the configuration's shared header dictionary, so the header is sent
            // by every later call made with the same Configuration, including calls from other API
            // objects that share it.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Used to delete an existing resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteSurveyProgramAssociationById(string id, string ifMatch = null)
        {
             // The response wrapper is discarded; a failed call can still surface because the
             // exception factory is checked inside the method called here.
             DeleteSurveyProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Used to delete an existing resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteSurveyProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->DeleteSurveyProgramAssociationById");

            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header dictionary is copied from the configuration's defaults, so headers added
            // for this call (Accept, If-Match, Authorization) never alter the shared defaults.
            // Because Add is used for Accept and If-Match, a default header with the same name
            // makes Add throw an ArgumentException.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            // The content type is chosen even though a DELETE sends no body; it is passed through
            // to the client together with the null body.
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            // Accept is only sent when the client picks a value from the list; a null choice
            // leaves the header out altogether.
            if (accept != null) headerParams.Add("Accept", accept);

            // The id is placed into the {id} segment of the path template. The null test always
            // succeeds here because a null id has already been rejected above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries an ETag from an earlier read, so the delete applies only to the
            // version the caller last saw; leaving it null sends no condition.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer is used instead of Add so that a default Authorization header is
                // overwritten rather than causing a duplicate-key error. An empty or null token
                // sends no bearer header and leaves any default Authorization value as it was.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // The factory decides from the operation name and response whether the call failed.
            // When it returns null, or the factory itself is null, the response is returned
            // whatever its status code.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one reported in any exception, so it names
                // the public method rather than this WithHttpInfo variant.
                Exception exception = ExceptionFactory("DeleteSurveyProgramAssociationById", response);
                if (exception != null) throw exception;
            }
            // Delete returns no body, so Data is always null and only the status code and headers
            // are useful. ToDictionary throws if the response carries two headers with the same
            // name.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Used to delete an existing resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteSurveyProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
             // The asynchronous path mirrors the synchronous one step for step; the only
             // difference is that the request is awaited.
             await DeleteSurveyProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Used to delete an existing resource by identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->DeleteSurveyProgramAssociationById");

            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied from the defaults for the same reason as in the synchronous version, so
            // per-call headers stay local to this request.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An ETag given here makes the delete conditional on the record being unchanged since
            // it was read.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header; with no token nothing
                // is added.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous delete, so both paths throw on the same
            // responses.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSurveyProgramAssociationById", response);
                if (exception != null) throw exception;
            }
            // Data stays null because the delete has no body to read.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources are captured through the use of a DELETE SQL trigger. The resource must have been previously marked as being part of the change tracking subscription.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveyProgramAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexSurveyProgramAssociationDelete> DeletesSurveyProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so the Total-Count header requested through totalCount is
            // lost; callers who need it should use the WithHttpInfo variant.
            return DeletesSurveyProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources are captured through the use of a DELETE SQL trigger. The resource must have been previously marked as being part of the change tracking subscription.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveyProgramAssociationDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>> DeletesSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // There is no {id} in this path, so pathParams stays empty and every filter travels in
            // the query string or the headers.
            var path = "/ralvobex/surveyProgramAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers are copied per call, so a snapshot identifier added below is never
            // stored in the shared defaults.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Every filter is optional and is only added when it is set, so an unset value is left
            // to the server's default rather than being sent as an empty string. Each value goes
            // through ParameterToKeyValuePairs with an empty collection format, which yields plain
            // name=value pairs.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion together bound the change-version window. A
            // sync usually passes the previous run's upper bound back in as the next run's lower
            // bound.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is returned as a response header, so only the WithHttpInfo variants can
            // read it.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header, not a query value, and is passed
            // through unchanged as an opaque token. Add throws if a default header already has the
            // name Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer overwrites a default Authorization header; without a token the
                // request goes out without bearer authentication.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // A response the factory does not reject is deserialized below, whatever its status
            // code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // The body is deserialized into the list type named here; whether an empty or
            // unreadable body becomes null or throws depends on ApiClient.Deserialize. The headers
            // are kept so the caller can read Total-Count.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources are captured through the use of a DELETE SQL trigger. The resource must have been previously marked as being part of the change tracking subscription.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveyProgramAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>> DeletesSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The wrapper is awaited and then unwrapped, so the headers, including Total-Count,
             // are dropped here too.
             ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>> localVarResponse = await DeletesSurveyProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. Deleted resources are captured through the use of a DELETE SQL trigger. The resource must have been previously marked as being part of the change tracking subscription.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveyProgramAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>>> DeletesSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/surveyProgramAssociations/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers, as in the synchronous version.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // The same optional filters, in the same order and with the same names, as the
            // synchronous request, so both variants build identical query strings.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Opaque snapshot token sent as a header; it is left out when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Overwrites any default Authorization value when a token is present.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous deletes call.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized into the same list type as the synchronous version, with the headers
            // kept for paging.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyProgramAssociationDelete>)));

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).  Deleted resources are not returned by default using this operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="programTypeDescriptor">The education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="_namespace">Namespace of the associated survey program. (optional)</param>
        /// <param name="surveyIdentifier">The unique alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="id">The unique identifier of the survey program association. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        public List<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; the paging header Total-Count is available only from the
            // WithHttpInfo variant.
            return GetSurveyProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, programName, programTypeDescriptor, _namespace, surveyIdentifier, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).  Deleted resources are not returned by default using this operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="programTypeDescriptor">The education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="_namespace">Namespace of the associated survey program. (optional)</param>
        /// <param name="surveyIdentifier">The unique alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="id">The unique identifier of the survey program association. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        public ApiResponse<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path carries no {id}; a filter by id is sent as a query value below
            // instead.
            var path = "/ralvobex/surveyProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copied headers isolate this call's Accept, Snapshot-Identifier and Authorization
            // from the shared defaults.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Each set filter is sent as its own query pair and unset ones are omitted. Combining
            // several filters narrows the result; the code itself places no restriction on which
            // filters may be combined.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // String filters are sent as given. An empty string is not null, so it is sent as an
            // empty value rather than being left out.
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // The parameter is named _namespace only because namespace is a C# keyword; on the
            // wire the query key is "namespace".
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            // Here id is an optional query filter over the collection, unlike the by-id calls,
            // which require it in the path.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot token is a header, not a query value, so it takes no part in the query
            // string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // Responses the factory lets through are deserialized below.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // The body is deserialized into a list of resources; the status code and headers are
            // kept alongside it.
            return new ApiResponse<List<RalvoBexSurveyProgramAssociation>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyProgramAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyProgramAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).  Deleted resources are not returned by default using this operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="programTypeDescriptor">The education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="_namespace">Namespace of the associated survey program. (optional)</param>
        /// <param name="surveyIdentifier">The unique alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="id">The unique identifier of the survey program association. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null)
        {
             // Awaits the full response and returns only its Data.
             ApiResponse<List<RalvoBexSurveyProgramAssociation>> localVarResponse = await GetSurveyProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, programName, programTypeDescriptor, _namespace, surveyIdentifier, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the &quot;Get&quot; pattern).  Deleted resources are not returned by default using this operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="programTypeDescriptor">The education, training, or other program in which a student is participating or the type of special education program being reported. (optional)</param>
        /// <param name="_namespace">Namespace of the associated survey program. (optional)</param>
        /// <param name="surveyIdentifier">The unique alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="id">The unique identifier of the survey program association. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> GetSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/surveyProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, as in the synchronous collection read.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Query pairs are built in the same order and under the same names as the synchronous
            // GET.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // The on-wire key is "namespace", as in the synchronous version.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (surveyIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "surveyIdentifier", surveyIdentifier)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Opaque snapshot header, omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token added or replaced only when one is configured.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous collection read.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized into the same list type as the synchronous version.
            return new ApiResponse<List<RalvoBexSurveyProgramAssociation>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSurveyProgramAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSurveyProgramAssociation>)));

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>RalvoBexSurveyProgramAssociation</returns>
        public RalvoBexSurveyProgramAssociation GetSurveyProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns only the resource; the ETag needed for a later If-Match is in the response
            // headers and is available only through the WithHttpInfo variant.
            return GetSurveyProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSurveyProgramAssociation</returns>
        public ApiResponse<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->GetSurveyProgramAssociationsById");

            // The id fills the {id} path segment; a null id was already rejected above with an
            // ApiException carrying status 400, before any request was made.
            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults, so If-None-Match and the snapshot header stay local
            // to this request.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Always taken, since id is known to be non-null at this point.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match sends a previously returned ETag so the server can skip resending an
            // unchanged resource. What Data holds for such a response depends on the exception
            // factory and on Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot token is optional and is sent only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // Status handling is left entirely to the factory; this method throws only what the
            // factory returns.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveyProgramAssociationsById", response);
                if (exception != null) throw exception;
            }
            // A single resource is deserialized; the headers, which include the ETag, are kept for
            // later conditional calls.
            return new ApiResponse<RalvoBexSurveyProgramAssociation>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyProgramAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyProgramAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of RalvoBexSurveyProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the full response and returns only the resource.
             ApiResponse<RalvoBexSurveyProgramAssociation> localVarResponse = await GetSurveyProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSurveyProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->GetSurveyProgramAssociationsById");

            // As in the synchronous version, the id is substituted into the path and a null id is
            // rejected before this point.
            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Always taken, since id is non-null at this point.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A conditional GET based on an ETag returned earlier.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Opaque snapshot token, sent only when supplied.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Adds or replaces the bearer header when a token is set.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous by-id read.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSurveyProgramAssociationsById", response);
                if (exception != null) throw exception;
            }
            // Deserialized into the single resource type, with the headers kept.
            return new ApiResponse<RalvoBexSurveyProgramAssociation>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSurveyProgramAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSurveyProgramAssociation)));

        }

        /// <summary>
        /// Retrieves key changes based on change version. The change version values represent global resource guides. Each resource has its own log of change version activity.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveyProgramAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange> KeyChangesSurveyProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; use the WithHttpInfo variant to read Total-Count.
            return KeyChangesSurveyProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version. The change version values represent global resource guides. Each resource has its own log of change version activity.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveyProgramAssociationKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>> KeyChangesSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The key-changes log is a separate collection endpoint from the deletes log, but it
            // takes the same paging, window and snapshot parameters.
            var path = "/ralvobex/surveyProgramAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // The same optional paging and window filters as the deletes endpoint, each sent only
            // when it is set.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Opaque snapshot header, omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The bearer header is set by indexer, so it replaces any default Authorization
                // value.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // The factory decides which responses become exceptions.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized into the key-change list type; the headers are kept for paging.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version. The change version values represent global resource guides. Each resource has its own log of change version activity.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveyProgramAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>> KeyChangesSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the response and returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>> localVarResponse = await KeyChangesSurveyProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version. The change version values represent global resource guides. Each resource has its own log of change version activity.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. This value is obtained (and updated) from the API. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot should be taken that spans across all the resources returned in the response's body. The value of the header represents the version identifier that can be used in a subsequent call to the corresponding endpoint with or without the use of a &#39;offset&#39; and &#39;limit&#39;. The value of this header should be considered an opaque value. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveyProgramAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>>> KeyChangesSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/surveyProgramAssociations/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // The query pairs match the synchronous key-changes request.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Opaque snapshot header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Adds or replaces the bearer header when a token exists.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous key-changes call.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSurveyProgramAssociations", response);
                if (exception != null) throw exception;
            }
            // Deserialized into the same list type as the synchronous version.
            return new ApiResponse<List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSurveyProgramAssociationKeyChange>)));

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostSurveyProgramAssociation(RalvoBexSurveyProgramAssociation surveyProgramAssociation)
        {
             // The POST is an upsert matched on natural key values, so calling it twice with the
             // same keys updates the existing record rather than creating a second one.
             PostSurveyProgramAssociationWithHttpInfo(surveyProgramAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSurveyProgramAssociationWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation)
        {
            // verify the required parameter 'surveyProgramAssociation' is set
            if (surveyProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveyProgramAssociation' when calling SurveyProgramAssociationsApi->PostSurveyProgramAssociation");

            // Posts to the collection path with no id; changing a natural key requires PUT
            // instead.
            var path = "/ralvobex/surveyProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // The model is serialized into the request body by the client's serializer. The null
            // case cannot reach this point because a null body was already rejected above.
            if (surveyProgramAssociation != null && surveyProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(surveyProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveyProgramAssociation; // byte array
            }

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The bearer header is set by indexer and replaces any default.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // Whether a POST failed is decided only by the factory's reading of the response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSurveyProgramAssociation", response);
                if (exception != null) throw exception;
            }
            // No body is read back, so Data is always null; the response headers are still
            // returned to the caller.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSurveyProgramAssociationAsync(RalvoBexSurveyProgramAssociation surveyProgramAssociation)
        {
             // Awaits the upsert and discards the response wrapper.
             await PostSurveyProgramAssociationAsyncWithHttpInfo(surveyProgramAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyProgramAssociationAsyncWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation)
        {
            // verify the required parameter 'surveyProgramAssociation' is set
            if (surveyProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveyProgramAssociation' when calling SurveyProgramAssociationsApi->PostSurveyProgramAssociation");

            var path = "/ralvobex/surveyProgramAssociations";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Serialization mirrors the synchronous POST.
            if (surveyProgramAssociation != null && surveyProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(surveyProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveyProgramAssociation; // byte array
            }

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Adds or replaces the bearer header when a token is set.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous POST.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSurveyProgramAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is always null; only the status code and headers are returned.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns></returns>
        public void PutSurveyProgramAssociation(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null)
        {
             // PUT updates the record addressed by id, which is the route to use when a natural
             // key changes.
             PutSurveyProgramAssociationWithHttpInfo(id, surveyProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSurveyProgramAssociationWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->PutSurveyProgramAssociation");
            // verify the required parameter 'surveyProgramAssociation' is set
            if (surveyProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveyProgramAssociation' when calling SurveyProgramAssociationsApi->PutSurveyProgramAssociation");

            // The id goes in the path; both id and body are checked for null first, with id
            // checked before the body.
            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Always taken, since id is non-null here.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the record's ETag still matching.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized the same way as for POST.
            if (surveyProgramAssociation != null && surveyProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(surveyProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveyProgramAssociation; // byte array
            }

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The bearer header is set by indexer and replaces any default.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);
            
            // The factory alone decides whether the update failed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSurveyProgramAssociation", response);
                if (exception != null) throw exception;
            }
            // No body is read back, so Data is null.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSurveyProgramAssociationAsync(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null)
        {
             // Awaits the update and discards the response wrapper.
             await PutSurveyProgramAssociationAsyncWithHttpInfo(id, surveyProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveyProgramAssociation">The JSON representation of the \&quot;surveyProgramAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyProgramAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SurveyProgramAssociationsApi->PutSurveyProgramAssociation");
            // verify the required parameter 'surveyProgramAssociation' is set
            if (surveyProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'surveyProgramAssociation' when calling SurveyProgramAssociationsApi->PutSurveyProgramAssociation");

            var path = "/ralvobex/surveyProgramAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] contentTypes = new String[] { "application/json" };
            String contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // to determine the Accept header
            String[] accepts = new String[] { "application/json" };
            String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null) headerParams.Add("Accept", accept);

            // Always taken, since id is non-null here.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional update based on the ETag, as in the synchronous version.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized as in the synchronous PUT.
            if (surveyProgramAssociation != null && surveyProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(surveyProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = surveyProgramAssociation; // byte array
            }

            // authentication (oauth2RalvoBex) required
            // oauth required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Adds or replaces the bearer header when a token exists.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The same error check as the synchronous PUT.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSurveyProgramAssociation", response);
                if (exception != null) throw exception;
            }
            // Data is null; only the status code and headers are returned.
            return new ApiResponse<Object>((int)response.StatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

    }
}
