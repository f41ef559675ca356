using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public class CreditTypeDescriptorsApi : ICreditTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that never produces an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so this default applies only if neither
        /// constructor's assignment runs.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration around the given base path, so settings changed here do
        /// not touch Configuration.Default.
        /// </summary>
        public CreditTypeDescriptorsApi(string basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// When no configuration is given, the shared Configuration.Default is used. Any header or
        /// token changed through that instance is then seen by every other API object that also
        /// fell back to the default.
        /// </summary>
        public CreditTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The exception factory is always reset to the default, even when the supplied
            // configuration was customised. A caller who wants different error handling must set
            // ExceptionFactory after construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the REST client actually used for requests, not from
        /// Configuration.BasePath. The two can differ if the ApiClient was replaced.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        /// <summary>
        /// All request settings come from this object at call time: the client, default headers and
        /// access token. Swapping it between calls changes where and how the next request goes.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Decides whether a response becomes a thrown exception. Every call passes the operation
        /// name and the raw response, and throws whatever non-null exception comes back. Setting
        /// this to null turns that check off, so every status is returned to the caller as data.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would only return its last subscriber's result and silently
                // drop the others. So more than one target is rejected when the delegate is read,
                // not when it is assigned. The error therefore appears on the next API call, not
                // at the point where it was combined.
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
            // Wraps the live dictionary read-only. Later changes through
            // Configuration.AddDefaultHeader show through this view, but it cannot be written to.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Goes to the shared configuration, so the header is added to every API object that
            // uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void DeleteCreditTypeDescriptorById(string id, string ifMatch = null)
        {
            // Discards the response details. Failures surface only as exceptions from the
            // exception factory.
            DeleteCreditTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->DeleteCreditTypeDescriptorById");

            // The literal {id} placeholder is filled from pathParams by the client.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers, so the per-call Accept, If-Match and Authorization
            // entries never leak back into the shared configuration. Because Add is used below, a
            // default header already named Accept or If-Match makes Dictionary.Add throw
            // ArgumentException before any request is sent.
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

            // The id is written as-is into the {id} path segment. A null id was already rejected
            // above, so this guard always passes here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. The server can then refuse the delete if the stored resource's
            // ETag no longer matches, which guards against removing a copy that someone else
            // changed.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, not Add, is used here, so a bearer token replaces any Authorization
                // value from the default headers instead of colliding with it. A null or empty
                // token sends no bearer header, and whatever default Authorization header exists
                // is kept.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured before the exception check so that, when no exception is raised, the caller
            // still gets the exact HTTP status. With a null factory that can include error
            // statuses.
            int statusCode = (int) response.StatusCode;

            // The getter is read twice, once for the null test and once for the call, so a
            // multicast delegate makes the first read throw InvalidOperationException.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCreditTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A delete has no body, so the data is always null. Only the status and the response
            // headers, each value turned into a string, are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // Same contract as the synchronous delete, but awaited. Exceptions from the factory
            // surface when the task is awaited.
            await DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->DeleteCreditTypeDescriptorById");

            // Same route as the synchronous delete; the id fills {id}.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call for the same reason as in the synchronous delete. A default Accept
            // or If-Match header collides with the Add calls below.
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
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header whenever a token is configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the awaited call completes, then handed to the exception factory in the
            // same order as the synchronous path.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCreditTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }


        /// <summary>
        /// Deletes should only be requested after retrieving all available key changes using the &#x27;Get all Key Changes&#x27; resource. Once a key change set has been retrieved, it should be provided in the &#x27;Snapshot-Identifier&#x27; HTTP request header. Deletions only reflect deletes for the associated key change set. Deleted resources are not returned with key changes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Returns only the deserialized list and drops the status and headers. Use the
            // WithHttpInfo form to read them.
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesCreditTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Deletes should only be requested after retrieving all available key changes using the &#x27;Get all Key Changes&#x27; resource. Once a key change set has been retrieved, it should be provided in the &#x27;Snapshot-Identifier&#x27; HTTP request header. Deletions only reflect deletes for the associated key change set. Deleted resources are not returned with key changes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse<List<DeletedResource>> DeletesCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Lists resources removed within the change-version window. This is a separate route
            // from the {id} path, so "deletes" is never taken as an id.
            var path = "/ralvobex/creditTypeDescriptors/deletes";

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change versions the server reports.
            // Passing the same pair used for the key-change request keeps the two result sets
            // lined up.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot goes in a header, not the query string. A default header already named
            // Snapshot-Identifier makes Dictionary.Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization entry when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Taken before the exception check so a non-throwing path still reports the real
            // status.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCreditTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list whatever the status. When the factory is null
            // and the server returns an error body, what comes back depends on how
            // ApiClient.Deserialize treats that body.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Deletes should only be requested after retrieving all available key changes using the &#x27;Get all Key Changes&#x27; resource. Once a key change set has been retrieved, it should be provided in the &#x27;Snapshot-Identifier&#x27; HTTP request header. Deletions only reflect deletes for the associated key change set. Deleted resources are not returned with key changes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Awaits the detailed call and keeps only the list.
            ApiResponse<List<DeletedResource>> localVarResponse = await DeletesCreditTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Deletes should only be requested after retrieving all available key changes using the &#x27;Get all Key Changes&#x27; resource. Once a key change set has been retrieved, it should be provided in the &#x27;Snapshot-Identifier&#x27; HTTP request header. Deletions only reflect deletes for the associated key change set. Deleted resources are not returned with key changes.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Same deletes route as the synchronous form.
            var path = "/ralvobex/creditTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults, so the headers added here stay local to this request.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent as a header, as in the synchronous form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token wins over any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured after the awaited response and before the exception factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCreditTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is built from the body whatever the status, once no exception was thrown.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="creditTypeDescriptorId">The unique identifier for the 504 Credit Type. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>List&lt;RalvoBexCreditTypeDescriptor&gt;</returns>
        public List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only the list is returned, so the Total-Count header is lost here. Use the
            // WithHttpInfo form to read it.
            ApiResponse<List<RalvoBexCreditTypeDescriptor>> localVarResponse = GetCreditTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, creditTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="creditTypeDescriptorId">The unique identifier for the 504 Credit Type. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCreditTypeDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection route, used for listing here and for the create-or-update POST below.
            var path = "/ralvobex/creditTypeDescriptors";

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total item count comes back in the Total-Count response header, not in the body.
            // Only the WithHttpInfo forms expose it through the returned headers.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters by the descriptor's numeric key. It is sent only when given, so a null
            // returns every item in the page.
            if (creditTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "creditTypeDescriptorId", creditTypeDescriptorId)); // query parameter
            // A snapshot header pins the listing to one snapshot. A default header with the same
            // name makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization value whenever a token exists.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept so callers of the WithHttpInfo form can see the status when the factory lets a
            // response through.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCreditTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The Total-Count header asked for via totalCount arrives in this header dictionary.
            return new ApiResponse<List<RalvoBexCreditTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCreditTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCreditTypeDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="creditTypeDescriptorId">The unique identifier for the 504 Credit Type. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCreditTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Async listing that keeps only the deserialized list.
            ApiResponse<List<RalvoBexCreditTypeDescriptor>> localVarResponse = await GetCreditTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, creditTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of the change version. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="creditTypeDescriptorId">The unique identifier for the 504 Credit Type. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCreditTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            // Collection route, the same as in the synchronous listing.
            var path = "/ralvobex/creditTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults.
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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The count is returned in a header, reachable only through the WithHttpInfo result.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (creditTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "creditTypeDescriptorId", creditTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token takes precedence over any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await and before the exception check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCreditTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The Total-Count header, when requested, is among the returned headers.
            return new ApiResponse<List<RalvoBexCreditTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCreditTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCreditTypeDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>RalvoBexCreditTypeDescriptor</returns>
        public RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Drops the headers, including the ETag. Use the WithHttpInfo form for
            // concurrency-aware updates.
            ApiResponse<RalvoBexCreditTypeDescriptor> localVarResponse = GetCreditTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCreditTypeDescriptor</returns>
        public ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->GetCreditTypeDescriptorsById");

            // The id fills the {id} segment of this path.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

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
            // With a previous ETag, the server may answer that the resource is unchanged instead
            // of resending it. How that response comes back depends on the exception factory and
            // on what Deserialize makes of an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the resource as it was in the given snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Keeps the status so callers can tell an unchanged-resource reply from a full one.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCreditTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The ETag for later If-None-Match or If-Match use is found in these returned headers.
            return new ApiResponse<RalvoBexCreditTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCreditTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCreditTypeDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of RalvoBexCreditTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Async single fetch that returns only the body.
            ApiResponse<RalvoBexCreditTypeDescriptor> localVarResponse = await GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if and what snapshot should be used for the endpoint call. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCreditTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->GetCreditTypeDescriptorsById");

            // Single-resource route; the id fills {id}.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy, so the If-None-Match and Snapshot-Identifier entries never reach the
            // shared configuration.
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
            // Conditional fetch header, as in the synchronous form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the awaited response completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCreditTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The returned headers carry the ETag needed for later conditional calls.
            return new ApiResponse<RalvoBexCreditTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCreditTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCreditTypeDescriptor)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="creditTypeDescriptor">The JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostCreditTypeDescriptor(RalvoBexCreditTypeDescriptor creditTypeDescriptor)
        {
            // Returns nothing. A failure appears only as a thrown exception.
            PostCreditTypeDescriptorWithHttpInfo(creditTypeDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="creditTypeDescriptor">The JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostCreditTypeDescriptorWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor)
        {
            // verify the required parameter 'creditTypeDescriptor' is set
            if (creditTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'creditTypeDescriptor' when calling CreditTypeDescriptorsApi->PostCreditTypeDescriptor");

            // POST to the collection creates or updates by natural key, so posting the same
            // natural key twice updates the resource instead of duplicating it.
            var path = "/ralvobex/creditTypeDescriptors";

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

            // The model is serialized to JSON before sending. The else branch passes the object
            // through unchanged.
            if (creditTypeDescriptor != null && creditTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(creditTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = creditTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization entry when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status lets the caller tell a create from an update when the factory does not
            // throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCreditTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back. Any location or ETag the server sends is found in the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="creditTypeDescriptor">The JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(RalvoBexCreditTypeDescriptor creditTypeDescriptor)
        {
            // Async create-or-update; exceptions surface on await.
            await PostCreditTypeDescriptorAsyncWithHttpInfo(creditTypeDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="creditTypeDescriptor">The JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor)
        {
            // verify the required parameter 'creditTypeDescriptor' is set
            if (creditTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'creditTypeDescriptor' when calling CreditTypeDescriptorsApi->PostCreditTypeDescriptor");

            // Collection route; the server decides between create and update by natural key.
            var path = "/ralvobex/creditTypeDescriptors";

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

            // Serializes the model to JSON, as in the synchronous form.
            if (creditTypeDescriptor != null && creditTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(creditTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = creditTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await, before the exception factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCreditTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // The response has no body, so only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="creditTypeDescriptor">The updated JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void PutCreditTypeDescriptor(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null)
        {
            // Discards the response. Use the WithHttpInfo form to get the updated ETag.
            PutCreditTypeDescriptorWithHttpInfo(id, creditTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="creditTypeDescriptor">The updated JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutCreditTypeDescriptorWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->PutCreditTypeDescriptor");
            // verify the required parameter 'creditTypeDescriptor' is set
            if (creditTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'creditTypeDescriptor' when calling CreditTypeDescriptorsApi->PutCreditTypeDescriptor");

            // PUT targets one resource by id, unlike POST, which matches on natural key.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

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
            // With an ETag, the server can reject the update if the resource changed after it was
            // read. Without one, the update is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized to JSON. Both id and body were already checked for null
            // above.
            if (creditTypeDescriptor != null && creditTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(creditTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = creditTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header when a token is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the caller, including a concurrency-conflict status when the factory lets
            // it through.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCreditTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is returned. The new ETag, if any, is in the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="creditTypeDescriptor">The updated JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null)
        {
            // Async update; exceptions surface on await.
            await PutCreditTypeDescriptorAsyncWithHttpInfo(id, creditTypeDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="creditTypeDescriptor">The updated JSON representation of the &#x27;RalvoBexCreditTypeDescriptor&#x27; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CreditTypeDescriptorsApi->PutCreditTypeDescriptor");
            // verify the required parameter 'creditTypeDescriptor' is set
            if (creditTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'creditTypeDescriptor' when calling CreditTypeDescriptorsApi->PutCreditTypeDescriptor");

            // Single-resource route for the update; the id fills {id}.
            var path = "/ralvobex/creditTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy. A default If-Match or Accept header collides with the Add calls
            // below.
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
            // Optional concurrency guard, as in the synchronous update.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serializes the model to JSON before sending.
            if (creditTypeDescriptor != null && creditTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(creditTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = creditTypeDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token takes precedence over any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the awaited response completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCreditTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned; the body is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
