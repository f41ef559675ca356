using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class SourceSystemDescriptorsApi : ISourceSystemDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        public void DeleteSourceSystemDescriptorById(string id, string ifMatch = null) { DeleteSourceSystemDescriptorByIdWithHttpInfo(id, ifMatch); }
        /// <summary>
        /// The inline default returns null, meaning "no error", for every response. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so this default only
        /// matters if a caller later assigns it back.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceSystemDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public SourceSystemDescriptorsApi(String basePath)
        {
            // This constructor always builds a private Configuration, so it never shares settings
            // with Configuration.Default.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceSystemDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public SourceSystemDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default instance.
            // Changes to its token, headers or client are then seen by every API object built the
            // same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read from the live RestClient, not from Configuration.BasePath. It
            // therefore reflects the URL the client will actually call.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed because each call needs exactly one
                // exception (or null) back. A multicast delegate would keep only the last target's
                // result, so the getter throws instead. The check runs on every read, so it also
                // catches a multicast value assigned through the setter.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>
        /// A dictionary of headers
        /// </returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary rather than copying it.
            // Later changes to Configuration.DefaultHeader show through the returned view.
            return new ReadOnlyDictionary<string, string>( this.Configuration.DefaultHeader);
        }

        /// <summary>
         /// Deletes an individual SourceSystemDescriptor resource.  A DELETE operation is used to delete an existing resource by identifier.  If the resource doesn't exist, an error will result (all resource operations are idempotent).
         /// </summary>
         /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
         /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
         /// <param name="ifMatch">The current entity tag for the resource (optional)</param>
         /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteSourceSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->DeleteSourceSystemDescriptorById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary, so per-call headers never leak
            // into the configuration. Dictionary.Add throws if a key such as Accept or If-Match
            // already comes from DefaultHeader.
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
            // No Accept header is added when SelectHeaderAccept returns null.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null)
              headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used instead of Add, so the bearer token replaces any
                // Authorization value taken from DefaultHeader. A null or empty token sends the
                // request with whatever DefaultHeader holds, or none.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the exception factory runs, so it is taken whether or not
            // the response counts as an error.
            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               // The operation name passed here is what the factory reports in its exception. It
               // must stay in step with the method name so errors can be traced.
               Exception exception = ExceptionFactory("DeleteSourceSystemDescriptorById", response);
               if (exception != null) throw exception;
           }

           // ToDictionary needs distinct header names and throws on a repeated name. A delete
           // returns no body, so Data is always null.
           return new ApiResponse<Object>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (Object) null);
            
        }

        /// <summary>
         /// Deletes an individual SourceSystemDescriptor resource.  A DELETE operation is used to delete an existing resource by identifier.  If the resource doesn't exist, an error will result (all resource operations are idempotent).
         /// </summary>
         /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
         /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
         /// <param name="ifMatch">The current entity tag for the resource (optional)</param>
         /// <returns>Task of void</returns>
         public async System.Threading.Tasks.Task DeleteSourceSystemDescriptorByIdAsync (string id, string ifMatch = null)
         {
             // Awaiting the WithHttpInfo variant makes any ApiException surface from this task.
             // The response itself is discarded.
             await DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

         }

        /// <summary>
        /// Deletes an individual SourceSystemDescriptor resource.  A DELETE operation is used to delete an existing resource by identifier.  If the resource doesn't exist, an error will result (all resource operations are idempotent).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="ifMatch">The current entity tag for the resource (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->DeleteSourceSystemDescriptorById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // As in the synchronous path, the indexer overrides any Authorization header taken
                // from the defaults.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSourceSystemDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (Object) null);
         
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETES operation is used to retrieve deleted resources. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All DELETE operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>List&lt;MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete> DeletesSourceSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so status and headers such as Total-Count are lost. Use the
             // WithHttpInfo variant to read them.
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>> localVarResponse = DeletesSourceSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETES operation is used to retrieve deleted resources. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All DELETE operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public ApiResponse< List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete> > DeletesSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/deletes";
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

            // Each filter is sent only when non-null, so an omitted value is absent from the query
            // string rather than sent empty. With no offset or limit, the server's defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are optional here even though the server
            // describes them as required. Leaving them out passes the decision to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not a query parameter, so it must not be moved
            // into queryParams.
            if (useSnapshot != null)
              headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("DeletesSourceSystemDescriptors", response);
               if (exception != null) throw exception;
           }

           // Deserialize's result is cast to the list type. A body of a different shape surfaces
           // from the client's deserializer rather than here.
           return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The DELETES operation is used to retrieve deleted resources. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All DELETE operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.  To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of List&lt;MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>> localVarResponse = await DeletesSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETES operation is used to retrieve deleted resources. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All DELETE operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSourceSystemDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/deletes";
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
            if (useSnapshot != null)
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific SourceSystemDescriptor resources based on the identified query parameter criteria.  The GETALL operation is used to retrieve  SourceSystemDescriptor resources.  This operation supports paging through the &#39;offset&#39; and &#39;limit&#39; parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="pageToken">Continuation based pagination using the next link token.  (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>List&lt;MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor&gt;</returns>
        public List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // The arguments are forwarded in declaration order. Adding a parameter means updating
             // all four variants and both call chains.
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>> localVarResponse = GetSourceSystemDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific SourceSystemDescriptor resources based on the identified query parameter criteria.  The GETALL operation is used to retrieve  SourceSystemDescriptor resources.  This operation supports paging through the &#39;offset&#39; and &#39;limit&#39; parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="pageToken">Continuation based pagination using the next link token.  (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        public ApiResponse< List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor> > GetSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors";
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
            // pageToken and pageSize are independent of offset and limit. Both pairs are sent if
            // both are set, and the server decides how they combine.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // codeValue may hold a comma-delimited list. It is passed through as a single string,
            // unsplit.
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates are formatted by ParameterToKeyValuePairs. The format used is whatever that
            // client method produces.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter carries a leading underscore because namespace is a keyword. The
            // wire name stays "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null)
              headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("GetSourceSystemDescriptors", response);
               if (exception != null) throw exception;
           }

           return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific SourceSystemDescriptor resources based on the identified query parameter criteria.  The GETALL operation is used to retrieve  SourceSystemDescriptor resources.  This operation supports paging through the &#39;offset&#39; and &#39;limit&#39; parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="pageToken">Continuation based pagination using the next link token.  (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of List&lt;MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>> localVarResponse = await GetSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific SourceSystemDescriptor resources based on the identified query parameter criteria.  The GETALL operation is used to retrieve  SourceSystemDescriptor resources.  This operation supports paging through the &#39;offset&#39; and &#39;limit&#39; parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="pageToken">Continuation based pagination using the next link token.  (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSourceSystemDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors";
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
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null)
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific SourceSystemDescriptor resource based on the resource&#39;s identifier. The GET operation is used to retrieve an existing resource by identifier.  Optimistic concurrency is supported for this operation. The &#39;If-None-Match&#39; header with previously retrieved ETag value may be used to indicate interest in retrieving the item ONLY if it has changed (otherwise a 304 Not Modified status is returned).  Optimistic lock support via &#39;ETag&#39; header is included in the response.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used when request is made by key/profile. (optional)</param>
        /// <returns>MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor</returns>
        public MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor> localVarResponse = GetSourceSystemDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific SourceSystemDescriptor resource based on the resource&#39;s identifier. The GET operation is used to retrieve an existing resource by identifier.  Optimistic concurrency is supported for this operation. The &#39;If-None-Match&#39; header with previously retrieved ETag value may be used to indicate interest in retrieving the item ONLY if it has changed (otherwise a 304 Not Modified status is returned).  Optimistic lock support via &#39;ETag&#39; header is included in the response.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used when request is made by key/profile. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSourceSystemDescriptor</returns>
        public ApiResponse< MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor > GetSourceSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->GetSourceSystemDescriptorsById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null)
              headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // If-None-Match and Use-Snapshot are both optional headers. With an If-None-Match
            // value, the server may answer 304 with no body, and Data may then be null.
            if (useSnapshot != null)
              headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("GetSourceSystemDescriptorsById", response);
               if (exception != null) throw exception;
           }

           // The ETag from the response is available only through the returned headers, for later
           // If-Match or If-None-Match use.
           return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific SourceSystemDescriptor resource based on the resource&#39;s identifier. The GET operation is used to retrieve an existing resource by identifier.  Optimistic concurrency is supported for this operation. The &#39;If-None-Match&#39; header with previously retrieved ETag value may be used to indicate interest in retrieving the item ONLY if it has changed (otherwise a 304 Not Modified status is returned).  Optimistic lock support via &#39;ETag&#39; header is included in the response.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used when request is made by key/profile. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor> localVarResponse = await GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific SourceSystemDescriptor resource based on the resource&#39;s identifier. The GET operation is used to retrieve an existing resource by identifier.  Optimistic concurrency is supported for this operation. The &#39;If-None-Match&#39; header with previously retrieved ETag value may be used to indicate interest in retrieving the item ONLY if it has changed (otherwise a 304 Not Modified status is returned).  Optimistic lock support via &#39;ETag&#39; header is included in the response.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used when request is made by key/profile. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSourceSystemDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->GetSourceSystemDescriptorsById");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null)
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSourceSystemDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor)));
            
        }

        /// <summary>
        /// Retrieves counts of SourceSystemDescriptor resources based on the identified query parameter criteria.  The GET operation is used to retrieve array of total and available partitions of resources readable by the consumer.  Partition sizes are displayed in /Metadata endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Get a specific count partition from start of partition. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>MelbeLix.Sdk.Models.Descriptors.InlineResponse200</returns>
        public MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetSourceSystemDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = GetSourceSystemDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves counts of SourceSystemDescriptor resources based on the identified query parameter criteria.  The GET operation is used to retrieve array of total and available partitions of resources readable by the consumer.  Partition sizes are displayed in /Metadata endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Get a specific count partition from start of partition. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< MelbeLix.Sdk.Models.Descriptors.InlineResponse200 > GetSourceSystemDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            // The partitions route returns counts, not records, so the deserialized type is
            // InlineResponse200 rather than a list.
            var path = "/ralvobex/sourceSystemDescriptors/partitions";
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

            // number selects one partition. Without it, the server returns its default partition
            // listing.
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
            if (useSnapshot != null)
              headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("GetSourceSystemDescriptorsPartitions", response);
               if (exception != null) throw exception;
           }

           return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (MelbeLix.Sdk.Models.Descriptors.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves counts of SourceSystemDescriptor resources based on the identified query parameter criteria.  The GET operation is used to retrieve array of total and available partitions of resources readable by the consumer.  Partition sizes are displayed in /Metadata endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Get a specific count partition from start of partition. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of MelbeLix.Sdk.Models.Descriptors.InlineResponse200</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetSourceSystemDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = await GetSourceSystemDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves counts of SourceSystemDescriptor resources based on the identified query parameter criteria.  The GET operation is used to retrieve array of total and available partitions of resources readable by the consumer.  Partition sizes are displayed in /Metadata endpoint.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Get a specific count partition from start of partition. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a changed record window.  (optional)</param>
        /// <param name="codeValue">The variation(s) of the intended descriptor that may be requested.  Multiple values may be provided in a comma-delimited list. (optional)</param>
        /// <param name="description">The description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">Must match the given effective begin date of the SourceSystemDescriptor. The date on which the value of a descriptor becomes valid, such as the first date that an administrative funding code is valid. Some descriptors do not require an Effective Begin Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="effectiveEndDate">Must match the given effective end date of the SourceSystemDescriptor. The date on which the value of a descriptor is no longer valid, such as the last date that an administrative funding code is valid. Some descriptors do not have an Effective End Date.  Some implementations may simply include the respective element as part of the descriptor definition, based on business rule constraints at that level. (optional)</param>
        /// <param name="id">An ID for the SourceSystemDescriptor. (optional)</param>
        /// <param name="_namespace">Must match the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. the URL-based namespace of the owning/controlling entity for a descriptor. All descriptors should be devised with the intention that they are to be shared across multiple implementations. Most should be assumed to be good candidates for becoming standardized descriptors that ship with products. To create a shareable space that avoids clashing with other locally created descriptors, one may use a URL to form the basis of the namespace, just like one does for XML elements and simple types.  This includes both the namespace of the descriptor as well as the   URI values in the descriptor itself. Namespace values are case sensitive. In most cases, it makes sense to have the owning entity manage the descriptor, and thus devise the namespace for the descriptors they own. An organization, consortium, or vendor, as appropriate. (optional)</param>
        /// <param name="shortDescription">Must match the given description of the SourceSystemDescriptor in this list: &lt;a href&#x3D;&#39;https://ralvobex.org/descriptors/SourceSystemDescriptor.xml&#39;&gt;SourceSystemDescriptor XML&lt;/a&gt;. A shortened description of the SourceSystemDescriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>> GetSourceSystemDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/partitions";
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
            if (useSnapshot != null)
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSourceSystemDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (MelbeLix.Sdk.Models.Descriptors.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves changes to resource keys based on change version.  The KEYCHANGES operation is used to retrieve resource key changes. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All KEYCHANGES operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>List&lt;MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> KeyChangesSourceSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> localVarResponse = KeyChangesSourceSystemDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves changes to resource keys based on change version.  The KEYCHANGES operation is used to retrieve resource key changes. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All KEYCHANGES operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> > KeyChangesSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            // Key changes use the same change-window parameters as deletes but a different route
            // and result type.
            var path = "/ralvobex/sourceSystemDescriptors/keyChanges";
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
            if (useSnapshot != null)
              headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("KeyChangesSourceSystemDescriptors", response);
               if (exception != null) throw exception;
           }

           return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves changes to resource keys based on change version. The KEYCHANGES operation is used to retrieve resource key changes. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All KEYCHANGES operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.  To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of List&lt;MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> localVarResponse = await KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves changes to resource keys based on change version.  The KEYCHANGES operation is used to retrieve resource key changes. Results are ordered by change version using a change window.  A &#39;changeVersion&#39; value from one or more SourceSystemDescriptor resource item&#39;s meta-data may be used to identify specific records within the change window.  All KEYCHANGES operations provide query parameters for &#39;minChangeVersion&#39; and &#39;maxChangeVersion&#39; to define a change window for retrieval.  A special &#39;snapshot-change-version&#39; route provides the max ChangeVersion for the available dataset. Use of this route with a corresponding &#39;minChangeVersion&#39; might be used to chunk datasets along change version boundaries.   To indicate the need for resynchronization, when the change being requested is not in the available record of changes, the API will return a 409 Conflict result with a message indicating the status of &#39;ReSynchronizationRequired&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned.  This parameter is required. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that a Snapshot should be used for a total count. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSourceSystemDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>> KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path = "/ralvobex/sourceSystemDescriptors/keyChanges";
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
            if (useSnapshot != null)
                headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSourceSystemDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be created or updated.</param>
        public void PostSourceSystemDescriptor (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
             // The response is discarded, so callers of this void form cannot see the status code.
             PostSourceSystemDescriptorWithHttpInfo(sourceSystemDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSourceSystemDescriptorWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PostSourceSystemDescriptor");

            // POST has no id in the path. The server matches existing records by natural key,
            // which makes this an upsert.
            var path = "/ralvobex/sourceSystemDescriptors";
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

            // body params
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is applied after the body is built. The order does not matter, because
                // every argument is gathered before CallApi.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("PostSourceSystemDescriptor", response);
               if (exception != null) throw exception;
           }

           return new ApiResponse<Object>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (Object) null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSourceSystemDescriptorAsync (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
             await PostSourceSystemDescriptorAsyncWithHttpInfo(sourceSystemDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.  It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSourceSystemDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor)
        {
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PostSourceSystemDescriptor");

            var path = "/ralvobex/sourceSystemDescriptors";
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

            // body params
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (Object) null);
         
        }

        /// <summary>
        /// Updates a SourceSystemDescriptor resource based on the resource identifier.  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include @etag in the JSON body, if this attribute exists on the resource. This is not a format requirement but rather a reliance on model metadata (see documentation for applicable resources). The web service will identify the appropriate resource to update based on the \&quot;id\&quot; value provided in path of the request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        public void PutSourceSystemDescriptor (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
             PutSourceSystemDescriptorWithHttpInfo(id, sourceSystemDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a SourceSystemDescriptor resource based on the resource identifier.  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include @etag in the JSON body, if this attribute exists on the resource. This is not a format requirement but rather a reliance on model metadata (see documentation for applicable resources). The web service will identify the appropriate resource to update based on the \&quot;id\&quot; value provided in path of the request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSourceSystemDescriptorWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");

            // PUT targets the resource by path id. An id inside the serialized body is ignored by
            // the server.
            var path = "/ralvobex/sourceSystemDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null)
              headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

           // make sure that we don't have any error, e.g. license or connection issue
           if (ExceptionFactory != null)
           {
               Exception exception = ExceptionFactory("PutSourceSystemDescriptor", response);
               if (exception != null) throw exception;
           }

           return new ApiResponse<Object>(statusCode,
           response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
           (Object) null);
            
        }

        /// <summary>
        /// Updates a SourceSystemDescriptor resource based on the resource identifier.  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include @etag in the JSON body, if this attribute exists on the resource. This is not a format requirement but rather a reliance on model metadata (see documentation for applicable resources). The web service will identify the appropriate resource to update based on the \&quot;id\&quot; value provided in path of the request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSourceSystemDescriptorAsync (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
             // Exceptions from the factory propagate through this awaited task unchanged.
             await PutSourceSystemDescriptorAsyncWithHttpInfo(id, sourceSystemDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a SourceSystemDescriptor resource based on the resource identifier.  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, include @etag in the JSON body, if this attribute exists on the resource. This is not a format requirement but rather a reliance on model metadata (see documentation for applicable resources). The web service will identify the appropriate resource to update based on the \&quot;id\&quot; value provided in path of the request.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the SourceSystemDescriptor.</param>
        /// <param name="sourceSystemDescriptor">The JSON representation of the \&quot;SourceSystemDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSourceSystemDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");
            // verify the required parameter 'sourceSystemDescriptor' is set
            if (sourceSystemDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'sourceSystemDescriptor' when calling SourceSystemDescriptorsApi->PutSourceSystemDescriptor");

            var path = "/ralvobex/sourceSystemDescriptors/{id}";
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

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (sourceSystemDescriptor != null && sourceSystemDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sourceSystemDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sourceSystemDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(
                path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            // make sure that we don't have any error, e.g. license or connection issue
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSourceSystemDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (Object) null);
         
        }

    }
}
