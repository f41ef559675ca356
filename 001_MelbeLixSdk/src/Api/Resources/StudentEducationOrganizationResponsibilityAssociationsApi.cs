using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentEducationOrganizationResponsibilityAssociationsApi : IStudentEducationOrganizationResponsibilityAssociationsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        public void DeleteStudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = null) { DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(id, ifMatch); }
        public void PostStudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation) { PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(studentEducationOrganizationResponsibilityAssociation); }
        public void PutStudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null) { PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch); }
        /// <summary>
        /// Until a constructor replaces it, this factory returns null for every response, so no
        /// call would ever throw on an error status.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationResponsibilityAssociationsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public StudentEducationOrganizationResponsibilityAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // This replaces the do-nothing factory so that failed calls raise exceptions.
            // Assigning through the property also lets a caller override it afterwards.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationResponsibilityAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentEducationOrganizationResponsibilityAssociationsApi(Configuration configuration = null)
        {
            // With no configuration passed in, this instance shares the process-wide
            // Configuration.Default. Header or token changes made through it then reach every
            // other client that uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same default factory, so error handling does not
            // depend on which constructor was used.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the URL from the RestClient that does the work, not from
            // Configuration.BasePath. It therefore shows the address calls actually go to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the exception factory, which makes it possible to control the exception being thrown when API call failed.
        /// NOTE: Right now it can only be set to a static method similar to "MyExceptionFactoryMethod(String methodName, IRestResponse response)".
        /// The "methodName" and "response" parameters should be used to help forming the exception instance. So far, the response content of the API call is the only thing 
        /// within the "response" that is of your interested (e.g. response.Content).
        /// </summary>
        /// <value>The exception factory</value>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A call can throw only one exception, so a delegate that combines several
                // factories is rejected. The setter accepts one, but every later API call fails
                // here when it reads the property.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // The value may be null. Every call site checks for null before invoking it.
                return _exceptionFactory;
            }
            // There is no validation on set. A multicast delegate is only caught by the getter.
            set => _exceptionFactory = value;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a live read-only view of Configuration.DefaultHeader, not a copy.
            // Later changes to the configuration show through, and writing through the view throws
            // NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds headers to the default header list
        /// </summary>
        /// <remarks>
        /// This method is deprecated. Use Configuration.AddDefaultHeader instead.
        /// </remarks>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the shared Configuration. Every client built on the same
            // Configuration sends the header from then on.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource (required)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeleteStudentEducationOrganizationResponsibilityAssociationById");

            // "{id}" is a placeholder that the client fills from localVarPathParams. The key added
            // below must be exactly "id" or the literal braces stay in the URL.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied so that the per-call headers added below do not leak
            // into the shared Configuration. Because Add is used later, a default header named
            // Accept, If-Match, If-None-Match or Use-Snapshot makes that Add throw
            // ArgumentException.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            // A content type is chosen even though DELETE sends no body. It is passed to CallApi
            // with the rest.
            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is sent only when the client picks a value; a null choice leaves the header
            // off entirely.
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // id was already checked for null, so this always adds the path value for the
            // placeholder.
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the server act only if the record still has this ETag. When it is
            // left null, the delete goes ahead whatever the current version is.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The indexer is used instead of Add, so a token overwrites any Authorization default
            // header instead of throwing. A null or empty token sends no bearer header, and any
            // default Authorization header is kept.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The cast assumes CallApi returns an IRestResponse. Any other object makes the cast
            // throw InvalidCastException.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            // Error handling depends only on the factory. If it returns null, even an error status
            // falls through and is returned as a normal response.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets one factory build messages for every
                // endpoint. Renaming it changes what callers see in exceptions.
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationResponsibilityAssociationById", response);
                if (exception != null) throw exception;
            }

            // Headers become a dictionary keyed by name, so two response headers with the same
            // name make ToDictionary throw ArgumentException. Data is always null because DELETE
            // has no response body to read.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource (required)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = null)
        {
            // Only the outcome matters here. The status and headers are discarded, and failures
            // surface as the awaited exception.
            await DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource (required)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeleteStudentEducationOrganizationResponsibilityAssociationById");

            // This follows the same sequence as the synchronous delete. Only the transport is
            // awaited.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the defaults, with the same duplicate-key rule as the
            // synchronous version.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // A token is read at call time, so changing Configuration.AccessToken affects the next
            // request without rebuilding this client.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The awaited result is cast the same way as in the synchronous path.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.DELETE, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous delete, so a factory cannot tell the two apart.
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationResponsibilityAssociationById", response);
                if (exception != null) throw exception;
            }

            // There is no body to deserialize. Headers follow the same unique-name rule as above.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values returned are an opaque value and do not correlate in any way to record counts or sequence.  The deletes paging utilizes the min and max change versions to page through data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // This goes through the WithHttpInfo variant so that the request is built in one
            // place.
            ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> localVarResponse = DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            // Only the body is returned. The Total-Count header requested by totalCount is lost
            // here, so callers who need it must use the WithHttpInfo variant.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete></returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // "/deletes" returns change-tracking tombstones, not live records. The paging
            // parameters below apply to that feed.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // These are copied per call, so the Use-Snapshot header added below stays local to
            // this request.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Each optional filter is added only when it has a value, so a null leaves the
            // parameter off and the server default applies. Zero is a value and is sent.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version window bounds are opaque numbers from the server. They are passed
            // through unchanged.
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=true asks the server for a Total-Count header. That header can only be
            // read from the ApiResponse headers.
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header, not a query value, unlike the other options.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // This follows the same bearer rule as the other calls: an empty token sends nothing.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // GET carries no body. The null post body and empty form and file maps are passed only
            // to fill the shared CallApi signature.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the raw response before deserialization. A factory that throws
                // prevents Deserialize from ever running on an error body.
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of delete records. The status and headers
            // travel alongside in the ApiResponse.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values returned are an opaque value and do not correlate in any way to record counts or sequence.  The deletes paging utilizes the min and max change versions to page through data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete></returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The async wrapper also keeps only Data, so response headers are unavailable from it.
            ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> localVarResponse = await DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This is the same deletes feed as the synchronous variant, with the same parameter
            // rules.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps the shared defaults untouched when Use-Snapshot is added.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null options are omitted, so only values the caller set reach the query string.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag goes in a header here too.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // The Authorization header is written with the indexer, so it replaces any default
            // one.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // Awaiting keeps the calling thread free. The rest of the processing matches the
            // synchronous path.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the same as in the synchronous deletes call.
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into the same list type as in the synchronous method.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));

        }
        /// <summary>
        /// Retrieves specific studentEducationOrganizationResponsibilityAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="pageToken">A pagination token or cookie that can be used in combination with page size to retrieve a specific page. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>List<RalvoBexStudentEducationOrganizationResponsibilityAssociation></returns>
        public List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {
            // This delegates to WithHttpInfo. The long argument list must keep the same order as
            // that method's parameters.
            ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> localVarResponse = GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, useSnapshot);
            // Paging headers such as Total-Count are dropped by returning only Data.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific studentEducationOrganizationResponsibilityAssociations. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="pageToken">A pagination token or cookie that can be used in combination with page size to retrieve a specific page. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexStudentEducationOrganizationResponsibilityAssociation></returns>
        public ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {

            // The collection path without "{id}" is used for filtered listing. Every filter below
            // is a query parameter.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers is taken, with the same duplicate-key rule
            // for Use-Snapshot.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // offset/limit and pageToken/pageSize are separate paging styles. This code sends
            // whichever are set and leaves it to the server to resolve combinations.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The natural-key fields act as filters. A null omits the filter, so calling with no
            // filters lists everything the server allows.
            if (responsibilityDescriptor != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            // Dates are formatted by ParameterToString inside the client. The format is whatever
            // the client's configuration produces.
            if (beginDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter, unlike the required path segment in the by-id
            // calls.
            if (id != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot flag is a header, so it never appears in the query string.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // This follows the same bearer rule: a null or empty token sends no Authorization
            // header.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // This is a synchronous GET on the collection path.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is passed for building exception messages.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into a list of full association records.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));

        }

        /// <summary>
        /// Retrieves specific studentEducationOrganizationResponsibilityAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="pageToken">A pagination token or cookie that can be used in combination with page size to retrieve a specific page. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of List<RalvoBexStudentEducationOrganizationResponsibilityAssociation></returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {
            // The parameter order must match
            // GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo exactly,
            // because all arguments are positional.
            ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> localVarResponse = await GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific studentEducationOrganizationResponsibilityAssociations. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="pageToken">A pagination token or cookie that can be used in combination with page size to retrieve a specific page. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {

            // This mirrors the synchronous list request.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied so that per-call headers stay local.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Only non-null options are added to the query.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (responsibilityDescriptor != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            if (beginDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is added as a header.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // The token is read at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The request is awaited. Error handling below matches the synchronous path.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous list call.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization uses the same list type as in the synchronous method.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));

        }
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // The parameters are forwarded in declared order.
            ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> localVarResponse = GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            // Only the body is returned, so the ETag header for later If-None-Match or If-Match
            // calls is lost. Callers who need it must use WithHttpInfo.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            // "{id}" is filled from the path parameter map by the client.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, so If-None-Match and Use-Snapshot are added per call only.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // id was checked for null above, so the placeholder is always filled.
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server skip the body when the ETag still matches. What Data
            // holds then depends on Deserialize's handling of an empty body.
            if (ifNoneMatch != null) localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is a header, the same as on the other reads.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // This follows the same bearer rule.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The cast to IRestResponse is needed because CallApi returns object.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the status, including a not-modified reply, counts
                // as an error.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A single record is deserialized, not a list.
            return new ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexStudentEducationOrganizationResponsibilityAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of RalvoBexStudentEducationOrganizationResponsibilityAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // This async wrapper returns only the body.
            ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> localVarResponse = await GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentEducationOrganizationResponsibilityAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            // This is the same path template as the synchronous by-id call.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The path value is always present after the null check.
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the conditional-read header, the same as in the synchronous version.
            if (ifNoneMatch != null) localVarHeaderParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is added as in the synchronous version.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // The token is applied at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The request is awaited.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous by-id call.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into a single record.
            return new ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexStudentEducationOrganizationResponsibilityAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));

        }
        /// <summary>
        /// Retrieves partition hints for a snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that should be returned. (optional, default to 75)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetStudentEducationOrganizationResponsibilityAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {
            // The number argument is forwarded as-is. When it is null, it is left off and the
            // server applies its own default.
            ApiResponse<InlineResponse200> localVarResponse = GetStudentEducationOrganizationResponsibilityAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, useSnapshot);
            // Only Data is returned.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves partition hints for a snapshot. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that should be returned. (optional, default to 75)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {

            // "/partitions" returns partition hints, not records. The same filters as the list
            // call narrow what is partitioned.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/partitions";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // number is omitted when null. Zero or negative values are sent as given, and the
            // server decides whether to accept them.
            if (number != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version window bounds are passed through unchanged.
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The natural-key filters match those of the list endpoint, so partitions line up with
            // the same filtered set.
            if (responsibilityDescriptor != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            if (beginDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot flag is sent as a header.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // This follows the same bearer rule.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // GET with no body.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is given this endpoint's operation name.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200.
            return new ApiResponse<InlineResponse200>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }

        /// <summary>
        /// Retrieves partition hints for a snapshot.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that should be returned. (optional, default to 75)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {
            // The arguments are forwarded in the declared order.
            ApiResponse<InlineResponse200> localVarResponse = await GetStudentEducationOrganizationResponsibilityAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, useSnapshot);
            // Only the body is returned.
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves partition hints for a snapshot. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that should be returned. (optional, default to 75)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="responsibilityDescriptor">The responsibility associated with the student education organization responsibility assocation. (required) (optional)</param>
        /// <param name="beginDate">The month, day, and year the responsibilitiy was enacted. (required) (optional)</param>
        /// <param name="educationOrganizationId">Internal. Do not use. (required) (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (required) (optional)</param>
        /// <param name="endDate">The month, day, and year the responsibility concluded. (optional) (optional)</param>
        /// <param name="id">The Universally Unique Identifier for an educational organization (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null)
        {

            // This mirrors the synchronous partitions request.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/partitions";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null options are left off the query.
            if (number != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (responsibilityDescriptor != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            if (beginDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot flag is a header here too.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // The token is read at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The request is awaited.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous partitions call.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into the same type as in the synchronous method.
            return new ApiResponse<InlineResponse200>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }
        /// <summary>
        /// Retrieves key changes based on change version.  The key change feature is used in conjunction with the general GET method to enable the successful synchronization of API provider data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // This delegates so that the request is built in one place.
            ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> localVarResponse = KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            // Paging headers are dropped.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version. The key change feature is used in conjunction with the general GET method to enable the successful synchronization of API provider data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange></returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // "/keyChanges" lists natural-key changes within the change-version window. Parameters
            // follow the same rules as the deletes feed.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Only options the caller set are sent.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag is a header.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // This follows the same bearer rule.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // GET with no body.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is given this endpoint's operation name.
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));

        }

        /// <summary>
        /// Retrieves key changes based on change version.  The key change feature is used in conjunction with the general GET method to enable the successful synchronization of API provider data.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange></returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The async wrapper returns only the body.
            ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> localVarResponse = await KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a snapshot identifier should be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // This mirrors the synchronous key-changes request.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // Null options are omitted.
            if (offset != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) localVarQueryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag is sent as a header.
            if (useSnapshot != null) localVarHeaderParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // The token is read at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The request is awaited.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.GET, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization uses the same list type as in the synchronous method.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));

        }
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {

            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PostStudentEducationOrganizationResponsibilityAssociation");

            // POST goes to the collection path with no id. The server matches on the natural key
            // in the body to decide between creating and updating.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized here, before the call. A serialization failure therefore
            // throws before any request is sent.
            localVarPostBody = Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter

            // The Authorization header is written with the indexer, so it overrides any default
            // one.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The serialized body is sent as the POST payload.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the status is an error.
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Any location or ETag of the saved record can only be read from
            // the returned headers.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <returns>Task of Object(void)</returns>
        public async System.Threading.Tasks.Task PostStudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            // The awaited response is discarded, so headers are unavailable from this wrapper.
            await PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(studentEducationOrganizationResponsibilityAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {

            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PostStudentEducationOrganizationResponsibilityAssociation");

            // This mirrors the synchronous POST.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized before the request, so a failure here sends nothing.
            localVarPostBody = Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter

            // The token is applied at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The POST is awaited.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.POST, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous POST.
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // There is no body to read, and the headers are kept.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");

            // PUT addresses the record by its id in the path, not by the natural key.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // id was checked above, so the path value is always set.
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When If-Match is set, the update applies only if the stored ETag still matches.
            // Without it, the update applies regardless of the current version.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the headers and before sending. Failure throws before
            // any request.
            localVarPostBody = Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter

            // This follows the same bearer rule.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The PUT carries the serialized body.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(localVarPath, Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is given this endpoint's operation name.
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null. A new ETag, if the server sends one, is only in the headers.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed (optional)</param>
        /// <returns>Task of Object(void)</returns>
        public async System.Threading.Tasks.Task PutStudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {
            // The response is discarded, so headers are unavailable from this wrapper.
            await PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource. (required)</param>
        /// <param name="studentEducationOrganizationResponsibilityAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null)
        {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");
            // verify the required parameter 'studentEducationOrganizationResponsibilityAssociation' is set
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutStudentEducationOrganizationResponsibilityAssociation");

            // This mirrors the synchronous PUT.
            var localVarPath = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
            var localVarPathParams = new Dictionary<String, String>();
            var localVarQueryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call.
            Dictionary<String, String> localVarHeaderParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var localVarFormParams = new Dictionary<String, String>();
            var localVarFileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            String localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (localVarHttpHeaderAccept != null) localVarHeaderParams.Add("Accept", localVarHttpHeaderAccept);

            // The path value is always present after the checks.
            if (id != null) localVarPathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the optimistic-concurrency header, the same as in the synchronous version.
            if (ifMatch != null) localVarHeaderParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized before sending.
            localVarPostBody = Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter

            // The token is read at call time.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                localVarHeaderParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // The PUT is awaited.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(localVarPath, Method.PUT, localVarQueryParams, localVarPostBody, localVarHeaderParams, localVarFormParams, localVarFileParams, localVarPathParams, localVarHttpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the synchronous PUT.
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // There is no body to read, and the headers are kept.
            return new ApiResponse<Object>((int) statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }
    }
}
