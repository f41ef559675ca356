using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Each operation comes in four forms: plain, WithHttpInfo, Async and AsyncWithHttpInfo. The
    /// plain forms return only Data, so status and headers such as ETag and Total-Count are only
    /// available through the WithHttpInfo forms. Every request copies Configuration.DefaultHeader
    /// and adds a Bearer token when AccessToken is non-empty.
    /// </summary>
    public class StudentSchoolAttendanceEventsApi : IStudentSchoolAttendanceEventsApi, IApiAccessor
    {
        /// <summary>
        /// Gets or sets the API client. This is the default API client for making HTTP calls.
        /// </summary>
        /// <value>The API client.</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the Exception factory.
        /// </summary>
        /// <remarks>If set, this function will be called, returning an Exception to throw if the RestResponse's status is not OK.</remarks>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but keep only the last returned
                // exception, so the getter throws rather than hand one back. The check runs on
                // every read, and each API method reads this property before it calls the
                // delegate.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This initial delegate returns null, which means "never throw". Both constructors replace
        /// it with Configuration.DefaultExceptionFactory, so it only applies if a caller clears and
        /// re-reads nothing else.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAttendanceEventsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentSchoolAttendanceEventsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            
            // The default factory is installed after Configuration is set. Each call site below
            // tests ExceptionFactory for null first, so setting it to null turns off all
            // status-based exceptions, and failed responses then come back as ordinary ApiResponse
            // values.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAttendanceEventsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentSchoolAttendanceEventsApi(Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default. Changes made through
            // this instance, such as headers or the access token, are then seen by every other API
            // object that also uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;
            
            // This runs after the Configuration choice above, whichever branch was taken.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the base URL from the RestClient, not the BasePath given to the
            // constructor, so it reflects whatever ApiClient is currently attached to
            // Configuration.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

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
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is a view over Configuration.DefaultHeader, so
            // later additions there show through it.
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
            // This changes the shared Configuration, so every API object using the same
            // Configuration sends this header from now on.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a studentSchoolAttendanceEvent using the resource identifier. The resource identifier is change version controlled; resources that have been changed will not be deletable using an outdated resource identifier. An attempt to delete a resource using an outdated identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for a subsequent delete attempt. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) deletion of a resource. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentSchoolAttendanceEventById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so callers who need the status or headers, such as
             // the new ETag, must call the WithHttpInfo form.
             DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a studentSchoolAttendanceEvent using the resource identifier. The resource identifier is change version controlled; resources that have been changed will not be deletable using an outdated resource identifier. An attempt to delete a resource using an outdated identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for a subsequent delete attempt. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) deletion of a resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->DeleteStudentSchoolAttendanceEventById");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied into a fresh dictionary per call, so the per-request
            // headers added below never leak back into Configuration. If DefaultHeader already
            // holds Accept or If-Match, the Add calls below throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is set again after the null check above already guarantees it.
            // ParameterToString formats it for the {id} placeholder in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the ETag from an earlier read. A stale value makes the server
            // answer 412, and the current ETag is then in the response headers.
            if (ifMatch != null) // header parameter
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is captured before the exception factory runs, so it is available
            // even when no exception is thrown, including for non-2xx answers.
            int statusCode = (int) response.StatusCode;

            // The factory's result decides between throw and return. With the default factory a
            // failed status becomes an exception, and the headers below are only returned on
            // success.
            if (ExceptionFactory != null)
            {
                // The operation name passed here ends up in the exception text, so it must match
                // the public method name, not the WithHttpInfo name.
                Exception exception = ExceptionFactory("DeleteStudentSchoolAttendanceEventById", response);
                if (exception != null) throw exception;
            }

            // The header projection uses ToDictionary, which throws if the response carries two
            // headers with the same name. The body is always null because DELETE returns no
            // resource.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    
        /// <summary>
        /// Deletes a studentSchoolAttendanceEvent using the resource identifier. The resource identifier is change version controlled; resources that have been changed will not be deletable using an outdated resource identifier. An attempt to delete a resource using an outdated identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for a subsequent delete attempt. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) deletion of a resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSchoolAttendanceEventByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the call without keeping its result. Exceptions from the factory
             // surface through the returned Task.
             await DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a studentSchoolAttendanceEvent using the resource identifier. The resource identifier is change version controlled; resources that have been changed will not be deletable using an outdated resource identifier. An attempt to delete a resource using an outdated identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for a subsequent delete attempt. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) deletion of a resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->DeleteStudentSchoolAttendanceEventById");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers, as in the synchronous form. A
            // default Accept or If-Match header makes the Add below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path value is only added when id is non-null, which the guard above already
            // ensures.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is an optimistic concurrency check. The server rejects the delete with 412 if
            // the ETag no longer matches.
            if (ifMatch != null) // header parameter
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the exception check so that a response the factory lets
            // pass still reports it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the synchronous form, so errors from both
                // paths read alike.
                Exception exception = ExceptionFactory("DeleteStudentSchoolAttendanceEventById", response);
                if (exception != null) throw exception;
            }

            // A DELETE has no body to deserialize, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete> DeletesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. The Total-Count header asked for through totalCount is lost
             // here; use WithHttpInfo to read it.
             ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> localVarResponse = DeletesStudentSchoolAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents/deletes";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // These are per-call header copies. Snapshot-Identifier is added with Add, so a
            // default header of that name makes this call throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is sent only when it has a value. For example, offset 100 with
            // limit 25 adds offset=100&limit=25 and skips the first 100 items. An empty prefix
            // means no collection-format prefix is applied.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the window of deltas. Omitting either
            // leaves that side open for the server to decide.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot id goes in a header, not the query, and must be repeated on every page
            // of the same snapshot read.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check so that responses let through still
            // carry it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the public method name.
                Exception exception = ExceptionFactory("DeletesStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only after the factory has passed the response. An empty body
            // yields whatever Deserialize returns for it.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The async form also keeps only Data, so headers such as Total-Count are dropped.
             ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> localVarResponse = await DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents/deletes";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a fresh copy of the default headers for this request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query parameters are appended in a fixed order, and only those with values are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header must be repeated on each request that reads from the same
            // snapshot.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name is used as in the synchronous form.
                Exception exception = ExceptionFactory("DeletesStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only once the factory has passed the response.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The student's category of attendance for the event. (optional)</param>
        /// <param name="eventDate">Month, day, and year of the Student School Attendance Event. (optional)</param>
        /// <param name="schoolId">The six-digit identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year.  For example, for the 2016-2017 school year, the school year is 2017. (optional)</param>
        /// <param name="sessionName">The name of the session the student is associated with. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">Indicates the instructional interaction. (optional)</param>
        /// <param name="arrivalTime">The students arrivalTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="attendanceEventReason">The reason provided for a student's change in attendance.  Example values include illness, suspension, or medical appointment. (optional)</param>
        /// <param name="departureTime">The students departureTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="eventDuration">Educational Organization day or session duration maintained in a unit of eventDurationUnit. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="schoolAttendanceDuration">Indicates the student's school attendance for the event recorded in minutes or (units). (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        public List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Paging headers need the WithHttpInfo form.
             ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> localVarResponse = GetStudentSchoolAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, schoolId, schoolYear, sessionName, studentUniqueId, educationalEnvironmentDescriptor, arrivalTime, attendanceEventReason, departureTime, eventDuration, id, schoolAttendanceDuration, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The student's category of attendance for the event. (optional)</param>
        /// <param name="eventDate">Month, day, and year of the Student School Attendance Event. (optional)</param>
        /// <param name="schoolId">The six-digit identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year.  For example, for the 2016-2017 school year, the school year is 2017. (optional)</param>
        /// <param name="sessionName">The name of the session the student is associated with. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">Indicates the instructional interaction. (optional)</param>
        /// <param name="arrivalTime">The students arrivalTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="attendanceEventReason">The reason provided for a student's change in attendance.  Example values include illness, suspension, or medical appointment. (optional)</param>
        /// <param name="departureTime">The students departureTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="eventDuration">Educational Organization day or session duration maintained in a unit of eventDurationUnit. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="schoolAttendanceDuration">Indicates the student's school attendance for the event recorded in minutes or (units). (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        public ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. A default Snapshot-Identifier or Accept header makes the Add
            // calls below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every non-null argument becomes one query filter. Null means "do not filter on this
            // field", not "match null".
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
            // The DateTime filter is formatted by ParameterToString inside
            // ParameterToKeyValuePairs, so the wire date format is set by ApiClient.
            if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (arrivalTime != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "arrivalTime", arrivalTime)); // query parameter
            if (attendanceEventReason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
            if (departureTime != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "departureTime", departureTime)); // query parameter
            if (eventDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            // Here id is an optional query filter, unlike the required path id of the by-id
            // methods.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolAttendanceDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolAttendanceDuration", schoolAttendanceDuration)); // query parameter
            // The snapshot id is a header, so it is not part of the query string built above.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept before the factory decides whether to throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is passed for the exception message.
                Exception exception = ExceptionFactory("GetStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized after the factory check. Headers are flattened with
            // ToDictionary, which throws on duplicate header names.
            return new ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAttendanceEvent>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAttendanceEvent>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The student's category of attendance for the event. (optional)</param>
        /// <param name="eventDate">Month, day, and year of the Student School Attendance Event. (optional)</param>
        /// <param name="schoolId">The six-digit identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year.  For example, for the 2016-2017 school year, the school year is 2017. (optional)</param>
        /// <param name="sessionName">The name of the session the student is associated with. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">Indicates the instructional interaction. (optional)</param>
        /// <param name="arrivalTime">The students arrivalTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="attendanceEventReason">The reason provided for a student's change in attendance.  Example values include illness, suspension, or medical appointment. (optional)</param>
        /// <param name="departureTime">The students departureTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="eventDuration">Educational Organization day or session duration maintained in a unit of eventDurationUnit. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="schoolAttendanceDuration">Indicates the student's school attendance for the event recorded in minutes or (units). (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; headers are dropped.
             ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> localVarResponse = await GetStudentSchoolAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, schoolId, schoolYear, sessionName, studentUniqueId, educationalEnvironmentDescriptor, arrivalTime, attendanceEventReason, departureTime, eventDuration, id, schoolAttendanceDuration, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">The student's category of attendance for the event. (optional)</param>
        /// <param name="eventDate">Month, day, and year of the Student School Attendance Event. (optional)</param>
        /// <param name="schoolId">The six-digit identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year.  For example, for the 2016-2017 school year, the school year is 2017. (optional)</param>
        /// <param name="sessionName">The name of the session the student is associated with. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">Indicates the instructional interaction. (optional)</param>
        /// <param name="arrivalTime">The students arrivalTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="attendanceEventReason">The reason provided for a student's change in attendance.  Example values include illness, suspension, or medical appointment. (optional)</param>
        /// <param name="departureTime">The students departureTime the school for the Student School Attendance Event (optional)</param>
        /// <param name="eventDuration">Educational Organization day or session duration maintained in a unit of eventDurationUnit. (optional)</param>
        /// <param name="id">A resource identifier that uniquely identifies the resource. (optional)</param>
        /// <param name="schoolAttendanceDuration">Indicates the student's school attendance for the event recorded in minutes or (units). (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAttendanceEvent&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a fresh header copy per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The filters mirror the synchronous form, in the same order.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
            // The date format on the wire comes from ApiClient's parameter formatting.
            if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (arrivalTime != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "arrivalTime", arrivalTime)); // query parameter
            if (attendanceEventReason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
            if (departureTime != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "departureTime", departureTime)); // query parameter
            if (eventDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolAttendanceDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolAttendanceDuration", schoolAttendanceDuration)); // query parameter
            // The snapshot id is sent as a header.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before any throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the synchronous path.
                Exception exception = ExceptionFactory("GetStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized after the factory has passed the response.
            return new ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAttendanceEvent>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAttendanceEvent>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">This header value can be set to the 'ETag' value from a prior GET request on this resource. Doing so indicates the client is requesting the resource only if it has changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>RalvoBexStudentSchoolAttendanceEvent</returns>
        public RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the ETag needed for later If-Match calls is only
             // reachable through WithHttpInfo.
             ApiResponse<RalvoBexStudentSchoolAttendanceEvent> localVarResponse = GetStudentSchoolAttendanceEventsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">This header value can be set to the 'ETag' value from a prior GET request on this resource. Doing so indicates the client is requesting the resource only if it has changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAttendanceEvent</returns>
        public ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->GetStudentSchoolAttendanceEventsById");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. If-None-Match, Snapshot-Identifier and Accept are added with
            // Add and throw if already in the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the {id} placeholder in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-None-Match set, an unchanged resource can come back without a body. What
            // Data then holds depends on the factory and on Deserialize.
            if (ifNoneMatch != null) // header parameter
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reading by id inside a snapshot needs the same snapshot header as the list calls.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept so that callers can tell a not-modified answer from a full one.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is passed for the error text.
                Exception exception = ExceptionFactory("GetStudentSchoolAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // The response headers, including ETag, are returned alongside the deserialized
            // resource.
            return new ApiResponse<RalvoBexStudentSchoolAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAttendanceEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAttendanceEvent)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">This header value can be set to the 'ETag' value from a prior GET request on this resource. Doing so indicates the client is requesting the resource only if it has changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAttendanceEvent</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; the ETag is dropped.
             ApiResponse<RalvoBexStudentSchoolAttendanceEvent> localVarResponse = await GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">This header value can be set to the 'ETag' value from a prior GET request on this resource. Doing so indicates the client is requesting the resource only if it has changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAttendanceEvent)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->GetStudentSchoolAttendanceEventsById");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path value for {id}.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A conditional GET: send the prior ETag to receive the body only if it changed.
            if (ifNoneMatch != null) // header parameter
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is repeated here.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before any throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the synchronous path.
                Exception exception = ExceptionFactory("GetStudentSchoolAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // The headers, including ETag, are kept alongside Data.
            return new ApiResponse<RalvoBexStudentSchoolAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAttendanceEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAttendanceEvent)));
            
        }

        /// <summary>
        /// Returns the most recent change version for a given resource's \&quot;Key Values\&quot;. If the change version is needed for a single resource, it can be provided with using query parameters.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange> KeyChangesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> localVarResponse = KeyChangesStudentSchoolAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Returns the most recent change version for a given resource's \&quot;Key Values\&quot;. If the change version is needed for a single resource, it can be provided with using query parameters.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents/keyChanges";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query parameters are added only when set, in the same order as in the deletes call.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot id goes in a header.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name is passed for error text.
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The key-change list is deserialized after the check.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>)));
            
        }

        /// <summary>
        /// Returns the most recent change version for a given resource&#x27;s \&quot;Key Values\&quot;. If the change version is needed for a single resource, it can be provided with using query parameters.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> localVarResponse = await KeyChangesStudentSchoolAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Returns the most recent change version for a given resource's \&quot;Key Values\&quot;. If the change version is needed for a single resource, it can be provided with using query parameters.   Note: this operation is not available when 'Change Data Processing' mode is set to 'Simple'. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Indicates the starting change version to begin retrieving deltas. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the ending change version to indicate the upper limit of retrieving deltas. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier that was returned when the snapshot was created. This value should be passed with each subsequent request when using snapshots. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>>> KeyChangesStudentSchoolAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAttendanceEvents/keyChanges";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Optional query parameters, added only when they have values.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header.
            if (snapshotIdentifier != null) // header parameter
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before any throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the synchronous path.
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized after the check.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is ignored on an insert and the new resource \&quot;id\&quot; value is provided in the response.  In an update, if the \&quot;id\&quot; is supplied, it must match the current resource \&quot;id\&quot; stored for the matching natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentSchoolAttendanceEvent(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent)
        {
             // The response is discarded, so the new resource id, which the server reports in the
             // response headers, is lost here; use WithHttpInfo.
             PostStudentSchoolAttendanceEventWithHttpInfo(studentSchoolAttendanceEvent);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is ignored on an insert and the new resource \&quot;id\&quot; value is provided in the response.  In an update, if the \&quot;id\&quot; is supplied, it must match the current resource \&quot;id\&quot; stored for the matching natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentSchoolAttendanceEventWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent)
        {
            // verify the required parameter 'studentSchoolAttendanceEvent' is set
            if (studentSchoolAttendanceEvent == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAttendanceEvent' when calling StudentSchoolAttendanceEventsApi->PostStudentSchoolAttendanceEvent");

            var path = "/ralvobex/studentSchoolAttendanceEvents";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentSchoolAttendanceEvent != null && studentSchoolAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON before the request, so changes to the object
                // after this line are not sent.
                postBody = Configuration.ApiClient.Serialize(studentSchoolAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolAttendanceEvent; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check. Insert and update answers both pass
            // through here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name is passed for error text.
                Exception exception = ExceptionFactory("PostStudentSchoolAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // No body is read. Callers must take the resource id or ETag from the returned
            // headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is ignored on an insert and the new resource \&quot;id\&quot; value is provided in the response.  In an update, if the \&quot;id\&quot; is supplied, it must match the current resource \&quot;id\&quot; stored for the matching natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSchoolAttendanceEventAsync (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent)
        {
             // This awaits the call and drops the headers.
             await PostStudentSchoolAttendanceEventAsyncWithHttpInfo(studentSchoolAttendanceEvent);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is ignored on an insert and the new resource \&quot;id\&quot; value is provided in the response.  In an update, if the \&quot;id\&quot; is supplied, it must match the current resource \&quot;id\&quot; stored for the matching natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo (RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent)
        {
            // verify the required parameter 'studentSchoolAttendanceEvent' is set
            if (studentSchoolAttendanceEvent == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAttendanceEvent' when calling StudentSchoolAttendanceEventsApi->PostStudentSchoolAttendanceEvent");

            var path = "/ralvobex/studentSchoolAttendanceEvents";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentSchoolAttendanceEvent != null && studentSchoolAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The body is serialized once, here.
                postBody = Configuration.ApiClient.Serialize(studentSchoolAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolAttendanceEvent; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before any throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the synchronous path.
                Exception exception = ExceptionFactory("PostStudentSchoolAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The resource identifier is change version controlled; resources that have been changed will not be updatable using an outdated resource identifier. An attempt to update a resource based on an outdated resource identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for subsequent update attempts.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) update of a resource. (optional)</param>
        /// <returns></returns>
        public void PutStudentSchoolAttendanceEvent(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null)
        {
             // The response is discarded, including the new ETag.
             PutStudentSchoolAttendanceEventWithHttpInfo(id, studentSchoolAttendanceEvent, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The resource identifier is change version controlled; resources that have been changed will not be updatable using an outdated resource identifier. An attempt to update a resource based on an outdated resource identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for subsequent update attempts.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) update of a resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentSchoolAttendanceEventWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->PutStudentSchoolAttendanceEvent");
            // verify the required parameter 'studentSchoolAttendanceEvent' is set
            if (studentSchoolAttendanceEvent == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAttendanceEvent' when calling StudentSchoolAttendanceEventsApi->PutStudentSchoolAttendanceEvent");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
            var pathParams = new Dictionary<String, String>();
            
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy. A default If-Match header makes the Add below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id in the path selects the resource to replace.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without If-Match the update is unconditional. With a stale ETag the server answers
            // 412.
            if (ifMatch != null) // header parameter
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentSchoolAttendanceEvent != null && studentSchoolAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The body is serialized once, here.
                postBody = Configuration.ApiClient.Serialize(studentSchoolAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolAttendanceEvent; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name is passed for error text.
                Exception exception = ExceptionFactory("PutStudentSchoolAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // The headers carry the new ETag needed for the next conditional update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    
        /// <summary>
        /// Updates a resource based on the resource identifier.  The resource identifier is change version controlled; resources that have been changed will not be updatable using an outdated resource identifier. An attempt to update a resource based on an outdated resource identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for subsequent update attempts.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) update of a resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSchoolAttendanceEventAsync (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null)
        {
             // This awaits the call and drops the headers.
             await PutStudentSchoolAttendanceEventAsyncWithHttpInfo(id, studentSchoolAttendanceEvent, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The resource identifier is change version controlled; resources that have been changed will not be updatable using an outdated resource identifier. An attempt to update a resource based on an outdated resource identifier will fail with an HTTP 412 status code, in which case the latest resource identifier is available in the Etag response header and can be used for subsequent update attempts.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolAttendanceEvent">The JSON representation of the \&quot;studentSchoolAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsafe (outdated) update of a resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAttendanceEventsApi->PutStudentSchoolAttendanceEvent");
            // verify the required parameter 'studentSchoolAttendanceEvent' is set
            if (studentSchoolAttendanceEvent == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAttendanceEvent' when calling StudentSchoolAttendanceEventsApi->PutStudentSchoolAttendanceEvent");

            var path = "/ralvobex/studentSchoolAttendanceEvents/{id}";
            
            // path (path) parameters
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
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Path value for {id}.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes this a conditional update, as in the synchronous form.
            if (ifMatch != null) // header parameter
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentSchoolAttendanceEvent != null && studentSchoolAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The body is serialized once, here.
                postBody = Configuration.ApiClient.Serialize(studentSchoolAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolAttendanceEvent; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before any throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name as the synchronous path.
                Exception exception = ExceptionFactory("PutStudentSchoolAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
