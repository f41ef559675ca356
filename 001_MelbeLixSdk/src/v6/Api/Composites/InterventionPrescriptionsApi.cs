using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public class InterventionPrescriptionsApi : IInterventionPrescriptionsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Placeholder factory that never produces an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so it only applies if a subclass skips them.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration from the given base path, so settings on
        /// Configuration.Default do not reach this instance.
        /// </summary>
        public InterventionPrescriptionsApi(String basePath)
        {
            // Only BasePath is set here. Headers and the access token start from whatever a new
            // Configuration holds.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, this instance shares Configuration.Default. Any header or token change
        /// made through it then affects every other user of the default.
        /// </summary>
        public InterventionPrescriptionsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Each call afterwards asks this factory whether the response should become an
            // exception. Setting ExceptionFactory to null turns that check off, and every response
            // is returned as data.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient, not from Configuration.BasePath. The
        /// two differ if ApiClient is replaced without updating BasePath.
        /// </summary>
        public String GetBasePath()
        {
            // Throws NullReferenceException if ApiClient, its RestClient or BaseUrl is null.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public Configuration Configuration {get; set;}

        /// <summary>
        /// Each call uses exactly one exception factory. It is invoked once per response and its
        /// single return value decides whether to throw.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every target and keep only the last result, so
                // the getter rejects it. The check runs on every read, so every API call fails
                // until a single-target delegate is assigned.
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
            // Returns a read-only wrapper over the live header dictionary. Later AddDefaultHeader
            // calls show through it, but callers cannot change it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes to this instance's Configuration. With the shared default configuration, the
            // header is sent by every API instance that uses it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeleteInterventionPrescriptionById Deletes the interventionPrescription based on the unique ID (locator) referenced in the URL.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteInterventionPrescriptionById(string id, string ifMatch = null)
        {
             // Blocks until the request completes. The response is discarded, so failures surface
             // only as exceptions from ExceptionFactory.
             DeleteInterventionPrescriptionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeleteInterventionPrescriptionById Deletes the interventionPrescription based on the unique ID (locator) referenced in the URL.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteInterventionPrescriptionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->DeleteInterventionPrescriptionById");

            // The {id} placeholder is filled from pathParams under the key "id". The key and the
            // placeholder must keep the same name.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so per-call headers do not leak into the shared
            // configuration. The copy keeps the standard string comparer, so header names are
            // matched case-sensitively.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            // SelectHeaderAccept may return null, in which case no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the default headers already contain
            // "Accept" with the same casing.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check at the top guarantees this branch always runs.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given, so the delete is unconditional by default. Add throws if a
            // default header named "If-Match" exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The cast exposes the raw HTTP code. When no response was received, this is whatever
            // RestSharp reports for the failed transfer, often 0.
            int statusCode = (int) response.StatusCode;

            // This check is the only place an HTTP or transport failure becomes an exception. If
            // the factory returns null, the method returns normally whatever the status code.
            if (ExceptionFactory != null)
            {
                // The operation name passed here appears in the exception, so it stays the same in
                // the sync and async forms.
                Exception exception = ExceptionFactory("DeleteInterventionPrescriptionById", response);
                if (exception != null) throw exception;
            }

            // A delete has no response body, so Data is always null. Only the status code and
            // headers carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeleteInterventionPrescriptionById Deletes the interventionPrescription based on the unique ID (locator) referenced in the URL.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteInterventionPrescriptionByIdAsync(string id, string ifMatch = null)
        {
             // Awaits the HTTP call without blocking. Validation and exception rules match the
             // sync form.
             await DeleteInterventionPrescriptionByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeleteInterventionPrescriptionById Deletes the interventionPrescription based on the unique ID (locator) referenced in the URL.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteInterventionPrescriptionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->DeleteInterventionPrescriptionById");

            // Same path template as the sync delete. The "id" key in pathParams fills the
            // placeholder.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers. Duplicate names added below throw
            // ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always runs, because a null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header makes the delete conditional only when a value is supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status code is captured before the exception check so it can be returned when
            // the factory lets the response through.
            int statusCode = (int) response.StatusCode;

            // With no factory, or one returning null, error responses come back as ordinary
            // ApiResponse values.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteInterventionPrescriptionById", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeletesInterventionPrescriptions This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. The results are limited to identifying information about the deleted resources, and indicate any key changes since the previous request. In the case of deleted resources, the Payload property will be empty in the response. Access to deletes requires use of the \&quot;RalvoBex Change Query\&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        public List<TrackedChangesRalvoBexInterventionPrescriptionDelete> DeletesInterventionPrescriptions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data. The Total-Count header requested via totalCount is lost here and
             // is readable only through the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> localVarResponse = DeletesInterventionPrescriptionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null if the body could not be deserialized into the list type; ApiClient
             // decides that.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeletesInterventionPrescriptions This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. The results are limited to identifying information about the deleted resources, and indicate any key changes since the previous request. In the case of deleted resources, the Payload property will be empty in the response. Access to deletes requires use of the \&quot;RalvoBex Change Query\&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> DeletesInterventionPrescriptionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // "deletes" is a literal path segment, so this route has no path parameters.
            var path_ = "/ralvobex/interventionPrescriptions/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is added only when non-null. Omitting a value leaves the
            // default to the server rather than sending an empty parameter.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent. Either may be sent alone to
            // open one side of the change window.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent only when specified. False and absent are distinct on the wire.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter, for every list
            // and fetch call.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status code is kept so callers of the WithHttpInfo form can tell an empty 200
            // from other outcomes.
            int statusCode = (int) response.StatusCode;

            // The exception check runs before deserialization, so an error body is never parsed as
            // the list type unless the factory lets it through.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // Response headers are copied into a dictionary keyed by name. ToDictionary throws
            // ArgumentException if two headers share a name.
            return new ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionPrescriptionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionPrescriptionDelete>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeletesInterventionPrescriptions This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. The results are limited to identifying information about the deleted resources, and indicate any key changes since the previous request. In the case of deleted resources, the Payload property will be empty in the response. Access to deletes requires use of the \&quot;RalvoBex Change Query\&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> DeletesInterventionPrescriptionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async counterpart. Only Data is returned, so Total-Count is visible only through
             // the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>> localVarResponse = await DeletesInterventionPrescriptionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null under the same conditions as the sync form.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. DeletesInterventionPrescriptions This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. The results are limited to identifying information about the deleted resources, and indicate any key changes since the previous request. In the case of deleted resources, the Payload property will be empty in the response. Access to deletes requires use of the \&quot;RalvoBex Change Query\&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionPrescriptionDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>>> DeletesInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same deletes route as the sync form.
            var path_ = "/ralvobex/interventionPrescriptions/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query parameters are added in a fixed order. Only non-null values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query parameter. Add throws if a default header with that name exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The code is captured before the exception check so it can be returned when no
            // exception is raised.
            int statusCode = (int) response.StatusCode;

            // Error responses only throw if the factory returns an exception for them.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the exception check has passed. Duplicate
            // response header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionPrescriptionDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionPrescriptionDelete>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptions Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="deliveryMethodDescriptor">The method or means used to deliver the intervention to students or other intervention participants. (optional)</param>
        /// <param name="interventionClassDescriptor">The classification of the context in which the intervention takes place (e.g., Classroom, Pull-Out, Independent Study, etc.). (optional)</param>
        /// <param name="id">The similar sounding ID parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="maxDosage">It is the higher limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="minDosage">It is the lower limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="_namespace">The similar sounding namespace parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionPrescription&gt;</returns>
        public List<RalvoBexInterventionPrescription> GetInterventionPrescriptions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. Use the WithHttpInfo form to read the
             // Total-Count header.
             ApiResponse<List<RalvoBexInterventionPrescription>> localVarResponse = GetInterventionPrescriptionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, interventionPrescriptionIdentificationCode, educationOrganizationId, deliveryMethodDescriptor, interventionClassDescriptor, id, maxDosage, minDosage, _namespace, snapshotIdentifier);
             // May be null if the response body does not deserialize into the list type.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptions Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="deliveryMethodDescriptor">The method or means used to deliver the intervention to students or other intervention participants. (optional)</param>
        /// <param name="interventionClassDescriptor">The classification of the context in which the intervention takes place (e.g., Classroom, Pull-Out, Independent Study, etc.). (optional)</param>
        /// <param name="id">The similar sounding ID parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="maxDosage">It is the higher limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="minDosage">It is the lower limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="_namespace">The similar sounding namespace parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, string snapshotIdentifier = null)
        {

            // Collection route. All filters go in the query string, and only the snapshot
            // identifier goes in a header.
            var path_ = "/ralvobex/interventionPrescriptions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every filter is optional and sent only when non-null. With no filters, the request
            // lists the collection subject to the server's paging defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Reference-type filters are skipped only when null. An empty string is still sent as
            // a parameter.
            if (interventionPrescriptionIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionIdentificationCode", interventionPrescriptionIdentificationCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (deliveryMethodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "deliveryMethodDescriptor", deliveryMethodDescriptor)); // query parameter
            if (interventionClassDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionClassDescriptor", interventionClassDescriptor)); // query parameter
            // In this call, id is a query filter, not a path segment as in the by-id operations.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // maxDosage and minDosage are sent independently. The client does no check that min is
            // less than or equal to max.
            if (maxDosage != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxDosage", maxDosage)); // query parameter
            if (minDosage != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minDosage", minDosage)); // query parameter
            // The C# parameter is _namespace because namespace is a reserved word. The wire name
            // stays "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            // Add throws ArgumentException if the default headers already hold
            // "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status code is stored for the WithHttpInfo result.
            int statusCode = (int) response.StatusCode;

            // An error response throws only if the factory returns an exception for it.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if the response repeats a header name.
            return new ApiResponse<List<RalvoBexInterventionPrescription>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInterventionPrescription>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionPrescription>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptions Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="deliveryMethodDescriptor">The method or means used to deliver the intervention to students or other intervention participants. (optional)</param>
        /// <param name="interventionClassDescriptor">The classification of the context in which the intervention takes place (e.g., Classroom, Pull-Out, Independent Study, etc.). (optional)</param>
        /// <param name="id">The similar sounding ID parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="maxDosage">It is the higher limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="minDosage">It is the lower limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="_namespace">The similar sounding namespace parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, string snapshotIdentifier = null)
        {
             // Async counterpart returning only Data. Total-Count stays in the WithHttpInfo
             // result.
             ApiResponse<List<RalvoBexInterventionPrescription>> localVarResponse = await GetInterventionPrescriptionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, interventionPrescriptionIdentificationCode, educationOrganizationId, deliveryMethodDescriptor, interventionClassDescriptor, id, maxDosage, minDosage, _namespace, snapshotIdentifier);
             // May be null if the response body does not deserialize into the list type.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptions Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="deliveryMethodDescriptor">The method or means used to deliver the intervention to students or other intervention participants. (optional)</param>
        /// <param name="interventionClassDescriptor">The classification of the context in which the intervention takes place (e.g., Classroom, Pull-Out, Independent Study, etc.). (optional)</param>
        /// <param name="id">The similar sounding ID parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="maxDosage">It is the higher limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="minDosage">It is the lower limit of the range of dosages which includes 100mg, 200mg, 300mg, 400mg, 500mg, 600mg, 700mg, 800mg, 900mg, and 1000mg. (optional)</param>
        /// <param name="_namespace">The similar sounding namespace parameter is used to support legacy queries for API versions 1.3 and below. Use property names for filtering. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexInterventionPrescription&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexInterventionPrescription>>> GetInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, string snapshotIdentifier = null)
        {

            // Same collection route and parameter mapping as the sync form.
            var path_ = "/ralvobex/interventionPrescriptions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query parameters are appended in declaration order, each only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (interventionPrescriptionIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionIdentificationCode", interventionPrescriptionIdentificationCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (deliveryMethodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "deliveryMethodDescriptor", deliveryMethodDescriptor)); // query parameter
            if (interventionClassDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionClassDescriptor", interventionClassDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maxDosage != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxDosage", maxDosage)); // query parameter
            if (minDosage != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minDosage", minDosage)); // query parameter
            // The wire name is "namespace", taken from the _namespace parameter.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            // Snapshot-Identifier is sent as a header. A duplicate default header makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The code is captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Same factory rule: a null return means no exception, even for error codes.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only after the factory check.
            return new ApiResponse<List<RalvoBexInterventionPrescription>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexInterventionPrescription>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexInterventionPrescription>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptionsById Retrieves a specific interventionPrescription based on the unique ID (locator) referenced in the URL.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>RalvoBexInterventionPrescription</returns>
        public RalvoBexInterventionPrescription GetInterventionPrescriptionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only Data. ETag and other headers are available through the WithHttpInfo
             // form.
             ApiResponse<RalvoBexInterventionPrescription> localVarResponse = GetInterventionPrescriptionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // With If-None-Match, a not-modified reply can leave Data null unless the factory
             // throws for that status.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptionsById Retrieves a specific interventionPrescription based on the unique ID (locator) referenced in the URL.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>ApiResponse of RalvoBexInterventionPrescription</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->GetInterventionPrescriptionsById");

            // The {id} placeholder is filled from the "id" path parameter.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy. Accept, If-None-Match and Snapshot-Identifier are added with Add, so
            // each throws if already present in the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always runs, because a null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. It lets the server answer without a body when the supplied tag
            // still matches.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Header-based snapshot selection, as in the list operations.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Kept so callers can tell a not-modified reply from a full one.
            int statusCode = (int) response.StatusCode;

            // Whether a non-200 reply, such as not-modified, throws depends entirely on the
            // factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionPrescriptionsById", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs even when the body is empty. The resulting Data is whatever
            // ApiClient yields for that case.
            return new ApiResponse<RalvoBexInterventionPrescription>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInterventionPrescription) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionPrescription)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptionsById Retrieves a specific interventionPrescription based on the unique ID (locator) referenced in the URL.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of RalvoBexInterventionPrescription</returns>
        public async System.Threading.Tasks.Task<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Async form. The same If-None-Match caveat about a null Data applies.
             ApiResponse<RalvoBexInterventionPrescription> localVarResponse = await GetInterventionPrescriptionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // May be null when the server returns no body.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. GetInterventionPrescriptionsById Retrieves a specific interventionPrescription based on the unique ID (locator) referenced in the URL.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexInterventionPrescription)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->GetInterventionPrescriptionsById");

            // Same single-resource route as the sync form.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Duplicate names added below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always runs, because a null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-None-Match header is conditional on the caller supplying a tag.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot selection is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The code is captured before the exception check.
            int statusCode = (int) response.StatusCode;

            // The exception decision belongs to the factory alone.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetInterventionPrescriptionsById", response);
                if (exception != null) throw exception;
            }

            // A duplicate response header name makes ToDictionary throw.
            return new ApiResponse<RalvoBexInterventionPrescription>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexInterventionPrescription) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexInterventionPrescription)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. KeyChangesInterventionPrescriptions This GET operation provides access to resources using the &quot;Change Query&quot; pattern. The results are limited to identifying information about the requested resources, and indicate any key changes since the previous request. Access to key changes requires use of the &quot;RalvoBex Change Query&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange> KeyChangesInterventionPrescriptions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data. Paging totals stay in the headers of the WithHttpInfo result.
             ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> localVarResponse = KeyChangesInterventionPrescriptionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null if the body does not deserialize into the list type.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. KeyChangesInterventionPrescriptions This GET operation provides access to resources using the &quot;Change Query&quot; pattern. The results are limited to identifying information about the requested resources, and indicate any key changes since the previous request. Access to key changes requires use of the &quot;RalvoBex Change Query&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> KeyChangesInterventionPrescriptionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // "keyChanges" is a literal segment, so this route has no path parameters.
            var path_ = "/ralvobex/interventionPrescriptions/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so the shared defaults are never modified.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same optional paging and change-window parameters as the deletes route, each sent
            // only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if a default header named "Snapshot-Identifier" exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Stored for the WithHttpInfo result.
            int statusCode = (int) response.StatusCode;

            // Error responses throw only through the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // Deserialized after the factory check. Repeated response header names make
            // ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. KeyChangesInterventionPrescriptions This GET operation provides access to resources using the &quot;Change Query&quot; pattern. The results are limited to identifying information about the requested resources, and indicate any key changes since the previous request. Access to key changes requires use of the &quot;RalvoBex Change Query&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> KeyChangesInterventionPrescriptionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async form returning only Data.
             ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>> localVarResponse = await KeyChangesInterventionPrescriptionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null if the body does not deserialize into the list type.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. KeyChangesInterventionPrescriptions This GET operation provides access to resources using the &quot;Change Query&quot; pattern. The results are limited to identifying information about the requested resources, and indicate any key changes since the previous request. Access to key changes requires use of the &quot;RalvoBex Change Query&quot; optional feature. A test request against the service metadata&#39;s endpoint (e.g. /metadata/data/v3/ralvobex/EducationOrganizations) will indicate if the feature is supported.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version in the change window. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version in the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that the request should return only items from a dataset whose snapshot identifier matches this value. 409 Conflict will be returned if the snapshot has expired. 400 Bad Request will be returned if this feature is not supported. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexInterventionPrescriptionKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>>> KeyChangesInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same keyChanges route as the sync form.
            var path_ = "/ralvobex/interventionPrescriptions/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Parameters are appended only when non-null, in a fixed order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier goes in a header. A duplicate default header makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Same factory rule as the other operations.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesInterventionPrescriptions", response);
                if (exception != null) throw exception;
            }

            // Deserialized only after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexInterventionPrescriptionKeyChange>)));
            
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PostInterventionPrescription The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostInterventionPrescription(RalvoBexInterventionPrescription interventionPrescription)
        {
             // The result is discarded. The outcome is visible only through exceptions from
             // ExceptionFactory.
             PostInterventionPrescriptionWithHttpInfo(interventionPrescription);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PostInterventionPrescription The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostInterventionPrescriptionWithHttpInfo(RalvoBexInterventionPrescription interventionPrescription)
        {
            // verify the required parameter 'interventionPrescription' is set
            if (interventionPrescription == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'interventionPrescription' when calling InterventionPrescriptionsApi->PostInterventionPrescription");

            // Collection route with no id. The server matches on natural key values in the body,
            // so the body should not carry an id.
            var path_ = "/ralvobex/interventionPrescriptions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Add throws if the defaults already hold "Accept".
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            // The content type is picked from JSON only, matching the serialized model body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (interventionPrescription != null && interventionPrescription.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient. Only what the serializer emits reaches the
                // server.
                postBody = this.Configuration.ApiClient.Serialize(interventionPrescription); // http body (model) parameter
            }
            else
            {
                postBody = interventionPrescription; // byte array
            }

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Kept so callers can distinguish the server's create and update replies by status.
            int statusCode = (int) response.StatusCode;

            // A failed upsert throws only if the factory turns the response into an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostInterventionPrescription", response);
                if (exception != null) throw exception;
            }

            // An upsert returns no body, so Data is always null. Location and ETag headers are in
            // the header dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PostInterventionPrescription The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostInterventionPrescriptionAsync(RalvoBexInterventionPrescription interventionPrescription)
        {
             // Async form. The result is discarded, as in the sync form.
             await PostInterventionPrescriptionAsyncWithHttpInfo(interventionPrescription);

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PostInterventionPrescription The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error. The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostInterventionPrescriptionAsyncWithHttpInfo(RalvoBexInterventionPrescription interventionPrescription)
        {
            // verify the required parameter 'interventionPrescription' is set
            if (interventionPrescription == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'interventionPrescription' when calling InterventionPrescriptionsApi->PostInterventionPrescription");

            // Same collection route and body rule as the sync upsert.
            var path_ = "/ralvobex/interventionPrescriptions";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (interventionPrescription != null && interventionPrescription.GetType() != typeof(byte[]))
            {
                // Serialized through ApiClient, as in the sync form.
                postBody = this.Configuration.ApiClient.Serialize(interventionPrescription); // http body (model) parameter
            }
            else
            {
                postBody = interventionPrescription; // byte array
            }

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Failure reporting depends on the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostInterventionPrescription", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PutInterventionPrescription The PUT operation can be used to update or create a resource in instances in which the client wants to create or update a resource with a known ID. Updating a resource by PUT is recommended for a resource if the unique ID of a resource is known and same identity is supposed to be retained while updating the natural key values of a resource. For example, interventionPrescription wants to update the name of a interventionPrescription but application has the ID of the interventionPrescription rather then its name so updating the name by PUT operation would result into having the same interventionPrescription with new name.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to create.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutInterventionPrescription(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null)
        {
             // The result is discarded. Failures surface only as factory exceptions.
             PutInterventionPrescriptionWithHttpInfo(id, interventionPrescription, ifMatch);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PutInterventionPrescription The PUT operation can be used to update or create a resource in instances in which the client wants to create or update a resource with a known ID. Updating a resource by PUT is recommended for a resource if the unique ID of a resource is known and same identity is supposed to be retained while updating the natural key values of a resource. For example, interventionPrescription wants to update the name of a interventionPrescription but application has the ID of the interventionPrescription rather then its name so updating the name by PUT operation would result into having the same interventionPrescription with new name.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to create.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutInterventionPrescriptionWithHttpInfo(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->PutInterventionPrescription");
            // verify the required parameter 'interventionPrescription' is set
            if (interventionPrescription == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'interventionPrescription' when calling InterventionPrescriptionsApi->PutInterventionPrescription");

            // The id travels in the path, not the body. This keeps the resource identity when
            // natural key values change.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. Accept and If-Match are added with Add and throw on
            // duplicates.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always runs, because a null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when supplied, so the update is unconditional by default.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (interventionPrescription != null && interventionPrescription.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient as the request body.
                postBody = this.Configuration.ApiClient.Serialize(interventionPrescription); // http body (model) parameter
            }
            else
            {
                postBody = interventionPrescription; // byte array
            }

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A rejected conditional update throws only if the factory returns an exception for
            // that status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutInterventionPrescription", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Any new ETag is in the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PutInterventionPrescription The PUT operation can be used to update or create a resource in instances in which the client wants to create or update a resource with a known ID. Updating a resource by PUT is recommended for a resource if the unique ID of a resource is known and same identity is supposed to be retained while updating the natural key values of a resource. For example, interventionPrescription wants to update the name of a interventionPrescription but application has the ID of the interventionPrescription rather then its name so updating the name by PUT operation would result into having the same interventionPrescription with new name.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to create.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutInterventionPrescriptionAsync(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null)
        {
             // Async form. The result is discarded.
             await PutInterventionPrescriptionAsyncWithHttpInfo(id, interventionPrescription, ifMatch);

        }

        /// <summary>
        /// A resource for managing intervention prescriptions. PutInterventionPrescription The PUT operation can be used to update or create a resource in instances in which the client wants to create or update a resource with a known ID. Updating a resource by PUT is recommended for a resource if the unique ID of a resource is known and same identity is supposed to be retained while updating the natural key values of a resource. For example, interventionPrescription wants to update the name of a interventionPrescription but application has the ID of the interventionPrescription rather then its name so updating the name by PUT operation would result into having the same interventionPrescription with new name.\n
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">ID of the interventionPrescription to retrieve.</param>
        /// <param name="interventionPrescription">The JSON representation of the \&quot;interventionPrescription\&quot; resource to create.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutInterventionPrescriptionAsyncWithHttpInfo(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling InterventionPrescriptionsApi->PutInterventionPrescription");
            // verify the required parameter 'interventionPrescription' is set
            if (interventionPrescription == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'interventionPrescription' when calling InterventionPrescriptionsApi->PutInterventionPrescription");

            // Same id-in-path route as the sync PUT.
            var path_ = "/ralvobex/interventionPrescriptions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always runs, because a null id was rejected above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional concurrency header, added only when given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (interventionPrescription != null && interventionPrescription.GetType() != typeof(byte[]))
            {
                // Serialized through ApiClient, as in the sync form.
                postBody = this.Configuration.ApiClient.Serialize(interventionPrescription); // http body (model) parameter
            }
            else
            {
                postBody = interventionPrescription; // byte array
            }

                // authentication (OAuth2) required
                // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Failure reporting depends on the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutInterventionPrescription", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
