using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using RestSharp;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class AssessmentPeriodDescriptorsApi : IAssessmentPeriodDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Placeholder that accepts every response; both constructors replace it with the shared
        /// default factory, so it only applies if a caller later sets the property back to this
        /// value.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public AssessmentPeriodDescriptorsApi(String basePath)
        {
            // This instance gets its own Configuration built from the given base path, so header
            // or token changes here do not reach other API objects.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration() { BasePath = basePath };

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public AssessmentPeriodDescriptorsApi(Configuration configuration = null)
        {
            // With no argument the shared default Configuration is used, so default headers and
            // the access token set on it apply to every API object built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the base URL from the underlying RestClient rather than from
            // Configuration.BasePath, so it shows what requests will actually target.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only the last handler's exception, so more
                // than one handler is rejected when the property is read, not when it is assigned.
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
            // Returns a read-only view over the configuration's live header dictionary; later
            // additions show through it, but callers cannot change it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteAssessmentPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->DeleteAssessmentPeriodDescriptorById");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();

            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers start as a copy of the configuration defaults. Because "Accept" and
            // "If-Match" are later added with Dictionary.Add, a default header with either name
            // makes this call throw ArgumentException before any request is sent.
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

            // The null check above guarantees id here, so the {id} placeholder in the path is
            // always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given; without it the delete is not conditional on the
            // resource's current ETag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any "Authorization" default header. A null or empty token
                // sends no Authorization header at all, so the request goes out unauthenticated.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the exception check, so the returned ApiResponse
            // reports the code even when the factory lets a non-success response through.
            int statusCode = (int) response.StatusCode;

            // With a null factory no response is ever treated as an error. Otherwise a null result
            // from the factory means the response is accepted as is.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentPeriodDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers are keyed by name with ToDictionary, so a response that repeats a header
            // name raises ArgumentException here. The body is not read; the data slot is always
            // null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentPeriodDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // Awaits the full-response variant and discards it, so errors still surface through
             // the same ApiException path.
             await DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->DeleteAssessmentPeriodDescriptorById");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();

            var queryParams = new List<KeyValuePair<String, String>>();
            // Same header rules as the synchronous delete: a default "Accept" or "If-Match" entry
            // makes Add throw here.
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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization header; a null or empty token leaves the
                // request unauthenticated.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here matches the synchronous version, so the factory
                // cannot tell sync and async calls apart.
                Exception exception = ExceptionFactory("DeleteAssessmentPeriodDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }


        /// <summary>
        /// Retrieves deleted resources based on change version stamps. The insert and update operations have a change version stamp greater than &lt;span pre&gt;minChangeVersion&lt;/span&gt; and less that &lt;span pre&gt;maxChangeVersion&lt;/span&gt;. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete> DeletesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list; use the WithHttpInfo variant to read response
             // headers such as Total-Count.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>> localVarResponse = DeletesAssessmentPeriodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version stamps. The insert and update operations have a change version stamp greater than &lt;span pre&gt;minChangeVersion&lt;/span&gt; and less that &lt;span pre&gt;maxChangeVersion&lt;/span&gt;. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete> > DeletesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/deletes";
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

             // Each filter is added only when it has a value, so an omitted argument leaves the
             // server default in force rather than sending an empty value.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             // The change-version bounds go out exactly as given; this code does not check that
             // min is at most max.
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             // Total-Count comes back in a response header, so it is visible only through the
             // WithHttpInfo variants.
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // Use-Snapshot travels as a header, not a query parameter; null sends no header at
             // all.
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the plain operation name, without "WithHttpInfo", as the key for the
                // exception factory.
                Exception exception = ExceptionFactory("DeletesAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            // A body that fails to deserialize, or is absent, gives whatever Deserialize returns
            // for the list type; this code adds no further check.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version stamps. The insert and update operations have a change version stamp greater than &lt;span pre&gt;minChangeVersion&lt;/span&gt; and less that &lt;span pre&gt;maxChangeVersion&lt;/span&gt;. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>> DeletesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full response and keeps only Data, dropping the headers.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>> localVarResponse = await DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version stamps. The insert and update operations have a change version stamp greater than &lt;span pre&gt;minChangeVersion&lt;/span&gt; and less that &lt;span pre&gt;maxChangeVersion&lt;/span&gt;. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>>> DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/deletes";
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

             // Same optional-parameter rule as the synchronous version: null means the parameter
             // is left out of the query.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // Use-Snapshot is sent as a header here as well.
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \"Get\" pattern).  Multiple optional query string parameters can be used in conjunction with each other to page through the resource data, modify the number of results (page size) or query on the resource data. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="pageToken">Value used to retrieve the next page of the data set.  It is a continuation token returned by the previous page.  (optional)</param>
        /// <param name="pageSize">Specifics the number of records to return for the given page.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentPeriodDescriptor&gt;</returns>
        public List<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Returns only the list; paging headers are reachable only through
             // GetAssessmentPeriodDescriptorsWithHttpInfo.
             ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> localVarResponse = GetAssessmentPeriodDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \"Get\" pattern).  Multiple optional query string parameters can be used in conjunction with each other to page through the resource data, modify the number of results (page size) or query on the resource data. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="pageToken">Value used to retrieve the next page of the data set.  It is a continuation token returned by the previous page.  (optional)</param>
        /// <param name="pageSize">Specifics the number of records to return for the given page.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentPeriodDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexAssessmentPeriodDescriptor> > GetAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors";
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

             // offset/limit and pageToken/pageSize are both forwarded when set; this code does not
             // stop a caller from mixing the two paging styles.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
             if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
             if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
             // A DateTime is turned into text by ParameterToKeyValuePairs, so its format depends
             // on the ApiClient's conversion rules.
             if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
             if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
             // The parameter is named _namespace because namespace is a C# keyword, but it is sent
             // on the wire as "namespace".
             if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
             if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
             // Use-Snapshot is sent as a header; every other filter here is a query parameter.
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the body no matter which status the factory let
            // through.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexAssessmentPeriodDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentPeriodDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentPeriodDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \"Get\" pattern).  Multiple optional query string parameters can be used in conjunction with each other to page through the resource data, modify the number of results (page size) or query on the resource data. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="pageToken">Value used to retrieve the next page of the data set.  It is a continuation token returned by the previous page.  (optional)</param>
        /// <param name="pageSize">Specifics the number of records to return for the given page.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentPeriodDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Async wrapper that returns only the list.
             ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> localVarResponse = await GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \"Get\" pattern).  Multiple optional query string parameters can be used in conjunction with each other to page through the resource data, modify the number of results (page size) or query on the resource data. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="pageToken">Value used to retrieve the next page of the data set.  It is a continuation token returned by the previous page.  (optional)</param>
        /// <param name="pageSize">Specifics the number of records to return for the given page.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentPeriodDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors";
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
             if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
             if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
             if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
             // Date filters are formatted by the ApiClient, the same as in the synchronous
             // version.
             if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
             if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
             // The wire name "namespace" differs from the C# parameter name _namespace, which
             // avoids the keyword.
             if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
             if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexAssessmentPeriodDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentPeriodDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentPeriodDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>RalvoBexAssessmentPeriodDescriptor</returns>
        public RalvoBexAssessmentPeriodDescriptor GetAssessmentPeriodDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the resource; use the WithHttpInfo variant to read the ETag header for
             // later If-Match or If-None-Match calls.
             ApiResponse<RalvoBexAssessmentPeriodDescriptor> localVarResponse = GetAssessmentPeriodDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentPeriodDescriptor</returns>
        public ApiResponse< RalvoBexAssessmentPeriodDescriptor > GetAssessmentPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->GetAssessmentPeriodDescriptorsById");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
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
            // If-None-Match is sent only when given. An unchanged resource may then come back
            // without a body, leaving Data as whatever Deserialize gives for an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot goes out as a header.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The single resource is deserialized from the body together with all the response
            // headers, including any ETag.
            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexAssessmentPeriodDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentPeriodDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentPeriodDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of RalvoBexAssessmentPeriodDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Async wrapper that returns only the deserialized resource.
             ApiResponse<RalvoBexAssessmentPeriodDescriptor> localVarResponse = await GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentPeriodDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->GetAssessmentPeriodDescriptorsById");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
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
            // Same conditional-GET header as the synchronous version.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexAssessmentPeriodDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentPeriodDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentPeriodDescriptor)));
            
        }

        /// <summary>
        /// Retrieves the available partitions for the given resource and request. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions in which to split the given resource&#39;s records  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>InlineResponse200</returns>
        public MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetAssessmentPeriodDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Returns only the partition result; the request filters mirror the list endpoint so
             // that partitions cover the same record set.
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = GetAssessmentPeriodDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves the available partitions for the given resource and request. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions in which to split the given resource&#39;s records  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetAssessmentPeriodDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/partitions";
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

             // "number" is the number of partitions asked for; this code sends it without any
             // range check.
             if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
             if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
             if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
             if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
             // Sent on the wire as "namespace"; the underscore only avoids the C# keyword.
             if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
             if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The partition payload is deserialized into InlineResponse200.
            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves the available partitions for the given resource and request. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions in which to split the given resource&#39;s records  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetAssessmentPeriodDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Async wrapper that returns only the partition result.
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = await GetAssessmentPeriodDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the available partitions for the given resource and request. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions in which to split the given resource&#39;s records  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="codeValue">Description of the assessment period type such as semester, quarter, or trimester.  (optional)</param>
        /// <param name="description">(optional)</param>
        /// <param name="effectiveBeginDate">(optional)</param>
        /// <param name="effectiveEndDate">(optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">(optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAssessmentPeriodDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/partitions";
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

             // Forwarded only when set; otherwise the server chooses the partition count.
             if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
             if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
             if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
             if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
             if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
             if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentPeriodDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves change version stamps for composite key changes showing previous composite key values and new composite key values. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange> KeyChangesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the key-change list; Total-Count is reachable only through the
             // WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>> localVarResponse = KeyChangesAssessmentPeriodDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version stamps for composite key changes showing previous composite key values and new composite key values. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange> > KeyChangesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/keyChanges";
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

             // Same optional query rules as the deletes endpoint: null arguments are left out.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // Use-Snapshot goes out as a header.
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version stamps for composite key changes showing previous composite key values and new composite key values. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>> KeyChangesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Async wrapper that returns only the key-change list.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>> localVarResponse = await KeyChangesAssessmentPeriodDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version stamps for composite key changes showing previous composite key values and new composite key values. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of records to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bounds of the change version range. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bounds of the change version range. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">(optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>>> KeyChangesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentPeriodDescriptors/keyChanges";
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
             if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAssessmentPeriodDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The source of the update must be allowed to update the resource, as determined by RalvoBex configurable validation rules.   To prevent creation of a new resource and only perform an update operation, add the header \&quot;If-Match&#39;  Add the header \&quot;If-Match:*\&quot; to prevent updates to existing resource and only perform the creation operation.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        public void PostAssessmentPeriodDescriptor (RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor)
        {
             // Returns nothing; call the WithHttpInfo variant to see the status code and headers.
             PostAssessmentPeriodDescriptorWithHttpInfo(assessmentPeriodDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The source of the update must be allowed to update the resource, as determined by RalvoBex configurable validation rules.   To prevent creation of a new resource and only perform an update operation, add the header \&quot;If-Match&#39;  Add the header \&quot;If-Match:*\&quot; to prevent updates to existing resource and only perform the creation operation.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostAssessmentPeriodDescriptorWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor)
        {
            // verify the required parameter 'assessmentPeriodDescriptor' is set
            if (assessmentPeriodDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentPeriodDescriptor' when calling AssessmentPeriodDescriptorsApi->PostAssessmentPeriodDescriptor");

            var path = "/ralvobex/assessmentPeriodDescriptors";
            var pathParams = new Dictionary<String, String>();

            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null only until the body step below assigns the serialized model.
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

            // The null check above means a model object always reaches this point. The byte[] test
            // can never match this parameter's type, so the body is always serialized by
            // ApiClient.Serialize.
            if (assessmentPeriodDescriptor != null && assessmentPeriodDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentPeriodDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentPeriodDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token overwrites any default Authorization header; with no token the
                // POST is sent without one.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentPeriodDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a create or update; status and headers are all that come
            // back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The source of the update must be allowed to update the resource, as determined by RalvoBex configurable validation rules.   To prevent creation of a new resource and only perform an update operation, add the header \&quot;If-Match&#39;  Add the header \&quot;If-Match:*\&quot; to prevent updates to existing resource and only perform the creation operation.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAssessmentPeriodDescriptorAsync(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor)
        {
             // Async wrapper; failures surface as exceptions from the exception factory.
             await PostAssessmentPeriodDescriptorAsyncWithHttpInfo(assessmentPeriodDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The source of the update must be allowed to update the resource, as determined by RalvoBex configurable validation rules.   To prevent creation of a new resource and only perform an update operation, add the header \&quot;If-Match&#39;  Add the header \&quot;If-Match:*\&quot; to prevent updates to existing resource and only perform the creation operation.  
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentPeriodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor)
        {
            // verify the required parameter 'assessmentPeriodDescriptor' is set
            if (assessmentPeriodDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentPeriodDescriptor' when calling AssessmentPeriodDescriptorsApi->PostAssessmentPeriodDescriptor");

            var path = "/ralvobex/assessmentPeriodDescriptors";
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

            // Same body rule as the synchronous POST: the model is always serialized.
            if (assessmentPeriodDescriptor != null && assessmentPeriodDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentPeriodDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentPeriodDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentPeriodDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        public void PutAssessmentPeriodDescriptor (string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null)
        {
             // Returns nothing; use the WithHttpInfo variant for the status and headers.
             PutAssessmentPeriodDescriptorWithHttpInfo(id, assessmentPeriodDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutAssessmentPeriodDescriptorWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->PutAssessmentPeriodDescriptor");
            // verify the required parameter 'assessmentPeriodDescriptor' is set
            if (assessmentPeriodDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentPeriodDescriptor' when calling AssessmentPeriodDescriptorsApi->PutAssessmentPeriodDescriptor");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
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
            // With an If-Match value the update applies only if the stored resource still matches
            // that ETag; without it the update is not conditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // id and the body are both required above, so this branch always serializes the model
            // into the body.
            if (assessmentPeriodDescriptor != null && assessmentPeriodDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentPeriodDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentPeriodDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentPeriodDescriptor", response);
                if (exception != null) throw exception;
            }

            // The PUT response body is ignored; Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAssessmentPeriodDescriptorAsync(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null)
        {
             // Async wrapper that discards the response.
             await PutAssessmentPeriodDescriptorAsyncWithHttpInfo(id, assessmentPeriodDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier</param>
        /// <param name="assessmentPeriodDescriptor">The JSON representation of the \&quot;assessmentPeriodDescriptor\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentPeriodDescriptorsApi->PutAssessmentPeriodDescriptor");
            // verify the required parameter 'assessmentPeriodDescriptor' is set
            if (assessmentPeriodDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentPeriodDescriptor' when calling AssessmentPeriodDescriptorsApi->PutAssessmentPeriodDescriptor");

            var path = "/ralvobex/assessmentPeriodDescriptors/{id}";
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
            // Same conditional-update header as the synchronous PUT; a default "If-Match" header
            // makes Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is always serialized here because null was rejected earlier.
            if (assessmentPeriodDescriptor != null && assessmentPeriodDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentPeriodDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentPeriodDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // Ralvobex.oAuth2ClientCredentials_Client
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentPeriodDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
