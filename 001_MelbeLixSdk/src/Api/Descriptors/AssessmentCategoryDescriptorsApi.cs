using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public class AssessmentCategoryDescriptorsApi : IAssessmentCategoryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentCategoryDescriptorsApi"/> class.
        /// </summary>
        /// <param name="basePath">The base path</param>
        public AssessmentCategoryDescriptorsApi(String basePath)
        {
            // This builds a private Configuration, so this instance does not share headers or the
            // access token with Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Set here as well as in the other constructor so that non-success responses are
            // turned into exceptions by default, rather than by the no-op field initializer.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AssessmentCategoryDescriptorsApi(Configuration configuration = null)
        {
            // With no configuration given, every instance shares Configuration.Default. Changing
            // headers, the token or the client through one instance therefore changes them for all
            // such instances.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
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
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The value comes from the RestSharp client actually in use, not from
            // Configuration.BasePath. If ApiClient was replaced after construction, the two can
            // differ.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed, because the result is used as one
                // exception to throw. A multicast value is accepted by the setter and rejected on
                // every later read, so each API call that checks the factory fails at that point.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set
            {
                _exceptionFactory = value;
            }
        }
        /// <summary>
        /// This initializer is overwritten by both constructors, which assign
        /// Configuration.DefaultExceptionFactory. It only takes effect if a constructor is added
        /// that skips that assignment.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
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
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a resource item. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->DeleteAssessmentCategoryDescriptorById");

            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy is made for each call so that the per-call Accept, If-Match and
            // Authorization entries never leak into Configuration.DefaultHeader. Because it is a
            // Dictionary, Add below throws ArgumentException if the default headers already hold
            // the same key.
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
            // The ETag is sent only when given. Without it the server deletes regardless of
            // concurrent changes by another consumer.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // An empty or null token sends no Authorization header at all. The indexer is used so
            // a token always replaces any Authorization value copied from the default headers.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is the raw HTTP status. It is 0 when no response was received, for example on a
            // network failure, and in that case the exception factory decides whether to throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is the operation name, not this method's name, so the sync and
                // async variants report the same operation in any exception.
                Exception exception = ExceptionFactory("DeleteAssessmentCategoryDescriptorById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. Header values are flattened with ToString. A DELETE has no body to
            // return, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Deletes a resource item. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so status and headers are lost. A failure still
             // surfaces as an exception from the factory.
             await DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a resource item. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->DeleteAssessmentCategoryDescriptorById");

            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same as the synchronous path: the factory is consulted only after the awaited
                // request completes.
                Exception exception = ExceptionFactory("DeleteAssessmentCategoryDescriptorById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Data is always null for DELETE. Duplicate response header names throw here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Provides a snapshot of any deleted resources. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Deletes** button to start tracking Deletes from the current point in time. If snapshots are enabled, the **GET deletes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all deleted resources at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot; overrides the default behavior if snapshots are enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete> DeletesAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so response headers such as Total-Count are dropped. Use the
             // WithHttpInfo variant to read them.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> localVarResponse = DeletesAssessmentCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Provides a snapshot of any deleted resources. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Deletes** button to start tracking Deletes from the current point in time. If snapshots are enabled, the **GET deletes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all deleted resources at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot; overrides the default behavior if snapshots are enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete> > DeletesAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Unlike the by-id operations, nothing here is required, so there is no up-front
            // parameter check.
            var path = "/ralvobex/assessmentCategoryDescriptors/deletes";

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

            // Each optional filter is sent only when non-null, so the server's own defaults apply,
            // for example 25 for limit. Passing 0 is non-null and is sent as given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount travels as a query parameter, while the count itself comes back in the
            // Total-Count response header, which only the WithHttpInfo result exposes.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot selection is sent as a header, not a query parameter. Passing false sends
            // an explicit "Use-Snapshot: False"-style value rather than omitting it.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The body is deserialized into the expected list type. An empty JSON array gives an
            // empty list. What an empty or non-JSON body yields depends on ApiClient.Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>)));
        }

        /// <summary>
        /// Provides a snapshot of any deleted resources. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Deletes** button to start tracking Deletes from the current point in time. If snapshots are enabled, the **GET deletes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all deleted resources at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot; overrides the default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Headers, including Total-Count, are discarded. Only the deserialized list is
             // returned.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> localVarResponse = await DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Provides a snapshot of any deleted resources. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Deletes** button to start tracking Deletes from the current point in time. If snapshots are enabled, the **GET deletes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all deleted resources at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot; overrides the default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentCategoryDescriptors/deletes";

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

            // Query parameters are appended in this fixed order. Repeated calls therefore build
            // the same query string for the same inputs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Same header rule as the synchronous variant: Add throws if the default headers
            // already contain Use-Snapshot.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same deserialization and duplicate-header rules as the synchronous variant.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>)));

        }
        /// <summary>
        /// Retrieves a collection of AssessmentCategoryDescriptor resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Value that represents position of returned results. It is returned in &#39;Offset-Token&#39; header of previous response when &#39;pageSize&#39; parameter is specified. If &#39;offset&#39; and &#39;pageToken&#39; parameters are both specified, &#39;pageToken&#39; will be used. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned within given page. Can only be used with limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Headers such as Offset-Token and Total-Count are dropped. Paging by pageToken needs
             // the WithHttpInfo variant to read the next token.
             ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> localVarResponse = GetAssessmentCategoryDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a collection of AssessmentCategoryDescriptor resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Value that represents position of returned results. It is returned in &#39;Offset-Token&#39; header of previous response when &#39;pageSize&#39; parameter is specified. If &#39;offset&#39; and &#39;pageToken&#39; parameters are both specified, &#39;pageToken&#39; will be used. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned within given page. Can only be used with limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexAssessmentCategoryDescriptor> > GetAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The collection path is shared with the POST operation. The HTTP method alone
            // distinguishes list from create.
            var path = "/ralvobex/assessmentCategoryDescriptors";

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
            // pageToken and offset are both forwarded when both are set. Per the parameter docs,
            // the server then uses pageToken.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is forwarded independently of limit. Any pairing rule between them is
            // enforced by the server, not here.
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are formatted by ApiClient.ParameterToKeyValuePairs. The wire format
            // depends on that helper and on the configured date format.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword. The wire name
            // must stay "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // As elsewhere, Add throws if Use-Snapshot is already among the default headers.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // A filter that matches nothing yields an empty list, not an error, as long as the
            // server returns an empty array.
            return new ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentCategoryDescriptor>)));
        }

        /// <summary>
        /// Retrieves a collection of AssessmentCategoryDescriptor resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Value that represents position of returned results. It is returned in &#39;Offset-Token&#39; header of previous response when &#39;pageSize&#39; parameter is specified. If &#39;offset&#39; and &#39;pageToken&#39; parameters are both specified, &#39;pageToken&#39; will be used. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned within given page. Can only be used with limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned. Offset-Token for the next page is lost.
             ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> localVarResponse = await GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a collection of AssessmentCategoryDescriptor resources. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Value that represents position of returned results. It is returned in &#39;Offset-Token&#39; header of previous response when &#39;pageSize&#39; parameter is specified. If &#39;offset&#39; and &#39;pageToken&#39; parameters are both specified, &#39;pageToken&#39; will be used. (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned within given page. Can only be used with limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentCategoryDescriptors";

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
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The wire name is "namespace". The underscore exists only because of the C# keyword.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same as the synchronous path.
            return new ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAssessmentCategoryDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAssessmentCategoryDescriptor>)));

        }
        /// <summary>
        /// Retrieves a specific AssessmentCategoryDescriptor resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>RalvoBexAssessmentCategoryDescriptor</returns>
        public RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the ETag header needed for a later If-Match is lost. Use
             // the WithHttpInfo variant to keep it.
             ApiResponse<RalvoBexAssessmentCategoryDescriptor> localVarResponse = GetAssessmentCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific AssessmentCategoryDescriptor resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentCategoryDescriptor</returns>
        public ApiResponse< RalvoBexAssessmentCategoryDescriptor > GetAssessmentCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->GetAssessmentCategoryDescriptorsById");

            // The {id} placeholder is filled from pathParams by the API client. The key "id" must
            // match the placeholder name.
            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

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

            // The null check is redundant after the guard above, but the key must stay "id" to
            // match the path template.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When the ETag still matches, the server may answer 304 with no body. Whether that
            // becomes an exception or a null Data depends on the exception factory and
            // Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The body is deserialized into a single descriptor. On a bodyless response, such as a
            // 304, the result depends on ApiClient.Deserialize.
            return new ApiResponse<RalvoBexAssessmentCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentCategoryDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific AssessmentCategoryDescriptor resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of RalvoBexAssessmentCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // The ETag in the response headers is discarded here.
             ApiResponse<RalvoBexAssessmentCategoryDescriptor> localVarResponse = await GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific AssessmentCategoryDescriptor resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->GetAssessmentCategoryDescriptorsById");

            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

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

            // The key must match the {id} placeholder in the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsById", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same as the synchronous path.
            return new ApiResponse<RalvoBexAssessmentCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAssessmentCategoryDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAssessmentCategoryDescriptor)));

        }
        /// <summary>
        /// Retrieves paging information for a count limited by the given parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The size of the partition for which paging information will be returned. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetAssessmentCategoryDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only the partition payload is returned. Headers are dropped.
             ApiResponse<InlineResponse200> localVarResponse = GetAssessmentCategoryDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves paging information for a count limited by the given parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The size of the partition for which paging information will be returned. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetAssessmentCategoryDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The partitions endpoint takes the same filters as the collection GET but no paging
            // or totalCount parameters.
            var path = "/ralvobex/assessmentCategoryDescriptors/partitions";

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

            // number is the partition size. When null it is omitted and the server default
            // applies.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The wire name is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsPartitions", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // The payload type is the generated InlineResponse200 model.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves paging information for a count limited by the given parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The size of the partition for which paging information will be returned. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetAssessmentCategoryDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Headers are dropped. Only the deserialized payload is returned.
             ApiResponse<InlineResponse200> localVarResponse = await GetAssessmentCategoryDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves paging information for a count limited by the given parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The size of the partition for which paging information will be returned. (optional, default to 100)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue">Retrieve resource by specifying its \&quot;codeValue\&quot; (optional)</param>
        /// <param name="description">Retrieve resource by specifying its \&quot;description\&quot; (optional)</param>
        /// <param name="effectiveBeginDate">Retrieve resource by specifying its \&quot;effectiveBeginDate\&quot; (optional)</param>
        /// <param name="effectiveEndDate">Retrieve resource by specifying its \&quot;effectiveEndDate\&quot; (optional)</param>
        /// <param name="id">Retrieve resource by specifying its \&quot;id\&quot; (optional)</param>
        /// <param name="_namespace">Retrieve resource by specifying its \&quot;namespace\&quot; (optional)</param>
        /// <param name="shortDescription">Retrieve resource by specifying its \&quot;shortDescription\&quot; (optional)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAssessmentCategoryDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentCategoryDescriptors/partitions";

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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsPartitions", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same as the synchronous path.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

        }
        /// <summary>
        /// Provides a snapshot of key changes. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Key Changes** button to start tracking Key Changes from the current point in time. If snapshots are enabled, the **GET Key Changes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all Key Changes at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange> KeyChangesAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Headers, including Total-Count, are dropped.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> localVarResponse = KeyChangesAssessmentCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Provides a snapshot of key changes. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Key Changes** button to start tracking Key Changes from the current point in time. If snapshots are enabled, the **GET Key Changes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all Key Changes at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange> > KeyChangesAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // The key-change log has its own path. Its parameters match the deletes log.
            var path = "/ralvobex/assessmentCategoryDescriptors/keyChanges";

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
            // Add throws if Use-Snapshot is already among the default headers.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Each entry is deserialized into the key-change model type. An empty array gives an
            // empty list.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>)));
        }

        /// <summary>
        /// Provides a snapshot of key changes. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Key Changes** button to start tracking Key Changes from the current point in time. If snapshots are enabled, the **GET Key Changes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all Key Changes at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned.
             ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesAssessmentCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Provides a snapshot of key changes. **Snapshots** If **Snapshot Functionality** is enabled in your RalvoBex ODS API, you can use the **Reset Key Changes** button to start tracking Key Changes from the current point in time. If snapshots are enabled, the **GET Key Changes** endpoint can be called with the HTTP header \"Use-Snapshot: true\" to return all Key Changes at the time the snapshot was taken. This is useful if you need to synchronize the RalvoBex ODS with another data source. Please refer to the snapshot chapter of the RalvoBex ODS API Technical Guide for more information on this feature. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if the results should be provided from a snapshot, overriding default behavior if snapshots are enabled. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>> KeyChangesAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/assessmentCategoryDescriptors/keyChanges";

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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesAssessmentCategoryDescriptors", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same as the synchronous path.
            return new ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>)));

        }
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostAssessmentCategoryDescriptorWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PostAssessmentCategoryDescriptor");

            // POST goes to the collection path. The server matches on natural key values, so the
            // same body can create or update.
            var path = "/ralvobex/assessmentCategoryDescriptors";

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

            // The model is serialized to a JSON string by ApiClient.Serialize. The null case
            // cannot reach here because of the guard above.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            // The token overwrites any Authorization copied from the default headers.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentCategoryDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // POST returns no data here. Any Location or ETag the server sends is available only
            // in the headers of this result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostAssessmentCategoryDescriptorAsync (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
             // The ApiResponse is discarded, including any Location or ETag header.
             await PostAssessmentCategoryDescriptorAsyncWithHttpInfo(assessmentCategoryDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PostAssessmentCategoryDescriptor");

            var path = "/ralvobex/assessmentCategoryDescriptors";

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

            // Same serialization rule as the synchronous variant.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentCategoryDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Data is always null. Duplicate response header names throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutAssessmentCategoryDescriptorWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");

            // PUT targets one resource by id. Both id and the body are required and are checked
            // before any request is made.
            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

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
            // The ETag is sent only when given. Without it the update proceeds even if another
            // consumer changed the resource.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the path and header parameters are set. The order does
            // not affect the request, since everything is sent together by CallApi.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentCategoryDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Data is always null. The new ETag, if any, is in the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutAssessmentCategoryDescriptorAsync (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the new ETag is lost.
             await PutAssessmentCategoryDescriptorAsyncWithHttpInfo(id, assessmentCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A client-generated identifier for the resource.</param>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the &quot;assessmentCategoryDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");

            var path = "/ralvobex/assessmentCategoryDescriptors/{id}";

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
            // Same If-Match rule as the synchronous variant.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentCategoryDescriptor", response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            // Same as the synchronous path.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
