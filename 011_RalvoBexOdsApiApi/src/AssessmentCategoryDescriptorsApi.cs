using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;

using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints.
    /// </summary>
    public class AssessmentCategoryDescriptorsApi : IAssessmentCategoryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetBasePath()
        {
            // The base path is read from the live REST client rather than stored here. Replacing
            // Configuration.ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// 
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// The starting factory returns null for every response, so it never raises an error. Both
        /// constructors replace it with the default factory, so this value applies only if that
        /// assignment is removed.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets or sets the exception factory
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get { 
                // Reading this property throws if several handlers have been combined into one
                // delegate. Invoking a combined delegate returns only the last handler's result,
                // so the exceptions built by the earlier handlers would be lost. Only a single
                // handler is supported.
                if(_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory; 
            }
            // A null value here is allowed. Every call checks for null before invoking the
            // factory, so a null factory turns off all status-based exceptions, and the raw
            // response is returned instead.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a read-only view over the configuration's dictionary, not a snapshot.
            // Later calls to AddDefaultHeader show up through the returned object.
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
            // This writes to the configuration, which may be the shared default. The header is
            // then sent by every API object that uses that configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentCategoryDescriptorsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        /// <returns></returns>
        public AssessmentCategoryDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // This is assigned after Configuration is set, matching the other constructor. The
            // default factory is a static member, so it does not depend on this instance's
            // configuration.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentCategoryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public AssessmentCategoryDescriptorsApi(Configuration configuration = null)
        {
            // A null argument selects the shared default configuration. Its headers, token and
            // client are then shared by every API object built the same way, so changing them here
            // affects all of those objects.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set on every construction, so any factory set earlier on a shared
            // configuration is not inherited; it must be assigned again after construction.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a specific assessmentCategoryDescriptor using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns></returns>
        public void DeleteAssessmentCategoryDescriptorById (string id, string ifMatch = null)
        {
            // The status and headers from the wrapper call are discarded. A failure still reaches
            // the caller only through an exception from the factory.
            DeleteAssessmentCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a specific assessmentCategoryDescriptor using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< object > DeleteAssessmentCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->DeleteAssessmentCategoryDescriptorById");

            // The "{id}" placeholder is filled from pathParams under the key "id". The two names
            // must stay identical, or the placeholder is sent unfilled.
            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary, so the per-call headers added
            // below never change the configuration. If the defaults already hold "Accept" or
            // "If-Match", the Add calls below throw ArgumentException, because Dictionary.Add
            // rejects duplicate keys.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // This Content-Type is passed on even though a delete sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check on id is always true here, since a null id has already thrown above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when a value is given. Without it the server gets
            // no ETag precondition, so the delete is not tied to a known version of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used here, not Add, so a token overwrites any "Authorization"
                // entry already in the default headers instead of throwing. A null or empty token
                // leaves such a default header in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // The status is taken before the factory runs, so the same number goes to both the
            // factory's decision and the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory check runs before the response is returned, so a failing status is meant
            // to end the call with an exception rather than a result. When the factory returns
            // null, the response is treated as success whatever its status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentCategoryDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Delete has no body to read, so Data is always null. ToDictionary throws
            // ArgumentException if the response repeats a header name, because the keys must be
            // unique.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Deletes a specific assessmentCategoryDescriptor using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>Task of Object(void)</returns>
        public async System.Threading.Tasks.Task DeleteAssessmentCategoryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the same request as the blocking form. Exceptions come out of the
             // awaited task, not at the moment of the call.
             await DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a specific assessmentCategoryDescriptor using the resource's identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->DeleteAssessmentCategoryDescriptorById");

            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy, so concurrent async calls do not share or change one header
            // collection. Duplicate keys from the defaults throw just as in the blocking form.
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
            // This is optional. With no value, no precondition header is sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites a default Authorization header, and an empty token leaves
                // the default in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Errors are raised only through the factory. When it is null, any status returns
            // normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteAssessmentCategoryDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // There is no body, so Data is null. Duplicate response header names make ToDictionary
            // throw.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Provides a list of the assessmentCategoryDescriptor resources that have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the snapshot context of the list of deleted resources. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so the status and headers, such as paging details, are
            // discarded. Use the WithHttpInfo form to keep them.
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesAssessmentCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Provides a list of the assessmentCategoryDescriptor resources that have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the snapshot context of the list of deleted resources. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse< List<DeletedResource> > DeletesAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // This is a fixed path with no placeholders, so pathParams stays empty.
            var path_ = "/ralvobex/assessmentCategoryDescriptors/deletes";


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

            // A null value leaves the parameter out of the query, so the server's own default
            // applies. A value of zero is not null and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently, so either one can be given
            // alone to leave one side of the window open.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier goes in a request header, not the query string, unlike the
            // paging and version values above.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // An empty token means no bearer header is added.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory runs before the body is deserialized, so an error body is never parsed
            // into a list of DeletedResource.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAssessmentCategoryDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized as List<DeletedResource>, and the cast assumes Deserialize
            // returns that type for this request.
            return new ApiResponse<List<DeletedResource>>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// Provides a list of the assessmentCategoryDescriptor resources that have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the snapshot context of the list of deleted resources. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Async counterpart: it returns only Data and drops the status and headers.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Provides a list of the assessmentCategoryDescriptor resources that have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the snapshot context of the list of deleted resources. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/assessmentCategoryDescriptors/deletes";


            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers.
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

            // A null value is left out of the query, while zero is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Header, not query. If the defaults already contain "Snapshot-Identifier", Add
            // throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule: empty leaves any default Authorization header as it is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory check comes before deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesAssessmentCategoryDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory has allowed the response.
            return new ApiResponse<List<DeletedResource>>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// Retrieves specific assessmentCategoryDescriptor resources based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="assessmentCategoryDescriptorId">A surrogate identifier for AssessmentCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. When totalCount is true, the count arrives in a response
            // header, so it is lost here; use the WithHttpInfo form to read it.
            ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> localVarResponse = GetAssessmentCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentCategoryDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific assessmentCategoryDescriptor resources based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="assessmentCategoryDescriptorId">A surrogate identifier for AssessmentCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexAssessmentCategoryDescriptor> > GetAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            // This is the collection path, with no id segment.
            var path_ = "/ralvobex/assessmentCategoryDescriptors";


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

            // Each optional filter is added only when it is not null. A zero offset or limit is
            // still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A null totalCount sends nothing, so the server decides. Sending false asks the
            // server to omit the Total-Count header.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters by the integer surrogate identifier, which is separate from the string
            // id used in the by-id calls.
            if (assessmentCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentCategoryDescriptorId", assessmentCategoryDescriptorId)); // query parameter
            // This is sent as a header; a duplicate key from the defaults makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header, and an empty token
                // skips this step.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // A failing status raises an exception only through the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The headers are copied before the body is deserialized. Duplicate header names throw
            // before any data is returned.
            return new ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexAssessmentCategoryDescriptor>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexAssessmentCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific assessmentCategoryDescriptor resources based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="assessmentCategoryDescriptorId">A surrogate identifier for AssessmentCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentCategoryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so Total-Count and the other headers are dropped.
             ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> localVarResponse = await GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, assessmentCategoryDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific assessmentCategoryDescriptor resources based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
        /// <param name="assessmentCategoryDescriptorId">A surrogate identifier for AssessmentCategoryDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentCategoryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/assessmentCategoryDescriptors";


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

            // Null values are left out of the query; zeros and false are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (assessmentCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentCategoryDescriptorId", assessmentCategoryDescriptorId)); // query parameter
            // Header parameter; a duplicate key from the defaults throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory decides on failure before any deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The cast assumes the client returns the requested list type.
            return new ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexAssessmentCategoryDescriptor>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexAssessmentCategoryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific assessmentCategoryDescriptor resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifNoneMatch">An ETag value from a prior retrieval of the resource. This will return a 304 - Not Modified if the ETag value matches the current ETag value on the resource. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>RalvoBexAssessmentCategoryDescriptor</returns>
        public RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // When the server answers 304 to If-None-Match, the returned data may be empty. Use
            // the WithHttpInfo form to see the status.
            ApiResponse<RalvoBexAssessmentCategoryDescriptor> localVarResponse = GetAssessmentCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific assessmentCategoryDescriptor resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifNoneMatch">An ETag value from a prior retrieval of the resource. This will return a 304 - Not Modified if the ETag value matches the current ETag value on the resource. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentCategoryDescriptor</returns>
        public ApiResponse< RalvoBexAssessmentCategoryDescriptor > GetAssessmentCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->GetAssessmentCategoryDescriptorsById");

            // The "{id}" placeholder is filled from pathParams under the key "id".
            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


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
            // When If-None-Match is given, the server may answer 304 without a body. Whether that
            // raises an exception depends on the factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is a header, so a duplicate default key throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // An empty token sends no bearer header from this call.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // The factory runs first, so an error body is not deserialized as a descriptor.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // For a bodiless 304 the deserialized value may be empty, but the status still shows
            // what happened.
            return new ApiResponse<RalvoBexAssessmentCategoryDescriptor>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexAssessmentCategoryDescriptor)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexAssessmentCategoryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific assessmentCategoryDescriptor resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifNoneMatch">An ETag value from a prior retrieval of the resource. This will return a 304 - Not Modified if the ETag value matches the current ETag value on the resource. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>Task of RalvoBexAssessmentCategoryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Async counterpart: it returns only Data, so 304 handling needs the WithHttpInfo
             // form.
             ApiResponse<RalvoBexAssessmentCategoryDescriptor> localVarResponse = await GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific assessmentCategoryDescriptor resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="ifNoneMatch">An ETag value from a prior retrieval of the resource. This will return a 304 - Not Modified if the ETag value matches the current ETag value on the resource. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a non-negative long value identifying the durable snapshot context of the list of resources. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentCategoryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->GetAssessmentCategoryDescriptorsById");

            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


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

            // The null check is always true here, since a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This header is optional and is used for conditional retrieval.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Header parameter; a duplicate default key throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as the blocking form.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Errors come only from the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAssessmentCategoryDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the factory check.
            return new ApiResponse<RalvoBexAssessmentCategoryDescriptor>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexAssessmentCategoryDescriptor)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexAssessmentCategoryDescriptor)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the assessmentCategoryDescriptor resource to create or update.</param>
        /// <returns></returns>
        public void PostAssessmentCategoryDescriptor (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
            // The status and headers are discarded. Failure is reported only through the factory's
            // exception.
            PostAssessmentCategoryDescriptorWithHttpInfo(assessmentCategoryDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the assessmentCategoryDescriptor resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< object > PostAssessmentCategoryDescriptorWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PostAssessmentCategoryDescriptor");

            // The POST goes to the collection path. The server matches records by natural key, so
            // the same call can create or update.
            var path_ = "/ralvobex/assessmentCategoryDescriptors";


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

            // Any non-null model is serialized to JSON before sending. The else branch is reached
            // only with null, which has already been rejected above.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites a default Authorization header, and an empty token leaves
                // it in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // A failing status raises an exception only through the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentCategoryDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // No response body is read, so Data is null.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the assessmentCategoryDescriptor resource to create or update.</param>
        /// <returns>Task of Object(void)</returns>
        public async System.Threading.Tasks.Task PostAssessmentCategoryDescriptorAsync (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
             // This awaits the async form. Exceptions surface from the awaited task.
             await PostAssessmentCategoryDescriptorAsyncWithHttpInfo(assessmentCategoryDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentCategoryDescriptor">The JSON representation of the assessmentCategoryDescriptor resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor)
        {
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PostAssessmentCategoryDescriptor");

            var path_ = "/ralvobex/assessmentCategoryDescriptors";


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

            // The model is serialized, and null has already been rejected above.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as the blocking form.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Errors come only from the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostAssessmentCategoryDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for this call.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="assessmentCategoryDescriptor">A representation of the resource to update any resource property value provided in the representation. Note that the resource identifier cannot be changed and will be ignored.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns></returns>
        public void PutAssessmentCategoryDescriptor (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
            // The response is discarded. Failures surface only as exceptions from the factory.
            PutAssessmentCategoryDescriptorWithHttpInfo(id, assessmentCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="assessmentCategoryDescriptor">A representation of the resource to update any resource property value provided in the representation. Note that the resource identifier cannot be changed and will be ignored.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< object > PutAssessmentCategoryDescriptorWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");

            // The id in the path selects the record. The body's own identifier is not used to
            // choose the target.
            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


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
            // An optional ETag precondition. Without it, the update is not tied to a known version
            // of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized to JSON, and null has already been rejected above.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header, and an empty token
                // leaves it in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                 Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // A failing status raises an exception only through the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentCategoryDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is read, so Data is null. Duplicate response header names throw.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="assessmentCategoryDescriptor">A representation of the resource to update any resource property value provided in the representation. Note that the resource identifier cannot be changed and will be ignored.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>Task of Object(void)</returns>
        public async System.Threading.Tasks.Task PutAssessmentCategoryDescriptorAsync (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
             // This awaits the async form. Exceptions surface from the awaited task.
             await PutAssessmentCategoryDescriptorAsyncWithHttpInfo(id, assessmentCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the descriptor. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/Universally_unique_identifier&#39;&gt;Wikipedia&lt;/a&gt;</param>
        /// <param name="assessmentCategoryDescriptor">A representation of the resource to update any resource property value provided in the representation. Note that the resource identifier cannot be changed and will be ignored.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. &lt;a href&#x3D;&#39;https://en.wikipedia.org/wiki/HTTP_ETag&#39;&gt;Wikipedia&lt;/a&gt; (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");
            // verify the required parameter 'assessmentCategoryDescriptor' is set
            if (assessmentCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'assessmentCategoryDescriptor' when calling AssessmentCategoryDescriptorsApi->PutAssessmentCategoryDescriptor");

            var path_ = "/ralvobex/assessmentCategoryDescriptors/{id}";


            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers. Duplicate "Accept" or "If-Match"
            // keys make Add throw.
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
            // The model is serialized, and null has already been rejected above.
            if (assessmentCategoryDescriptor != null && assessmentCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(assessmentCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = assessmentCategoryDescriptor; // byte array
            }

            // authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as the blocking form.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                 Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Errors come only from the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutAssessmentCategoryDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null for this call.
            return new ApiResponse<Object>(localVarStatusCode,
            localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
            
        }

    }
}
