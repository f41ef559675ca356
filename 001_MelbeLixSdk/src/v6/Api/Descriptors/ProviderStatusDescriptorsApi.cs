using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    
    public class ProviderStatusDescriptorsApi : IProviderStatusDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This placeholder returns null and so never throws. Both constructors replace it with the
        /// default factory, so it only stays in effect if a caller assigns it back.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        public ProviderStatusDescriptorsApi(String basePath)
        {
            // This builds a fresh Configuration, so this client does not share headers or a token
            // with Configuration.Default.
            this.Configuration = new Client.Configuration { BasePath = basePath };
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public ProviderStatusDescriptorsApi(Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default. Headers or a
            // token changed through one client using it are then seen by every other client that
            // uses it.
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The base path is read from the RestClient inside ApiClient. Replacing
        /// Configuration.ApiClient changes what this returns.
        /// </summary>
        public String GetBasePath() => this.Configuration.ApiClient.RestClient.BaseUrl.ToString();

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {}

        /// <summary>
        /// Every request reads this property at call time. Swapping it between calls changes the
        /// base URL, default headers and token that later requests use.
        /// </summary>
        public Client.Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Each call invokes the factory once and throws the exception it returns. A
                // multicast delegate would keep only the last handler's result, so the getter
                // refuses it. Once a combined delegate is assigned, every API call on this
                // instance throws InvalidOperationException until a single delegate is set again.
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

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader() => new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) => this.Configuration.AddDefaultHeader(key, value);

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed (optional)</param>
        public void DeleteProviderStatusDescriptorById(string id, string ifMatch = null)
        {
            DeleteProviderStatusDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteProviderStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->DeleteProviderStatusDescriptorById");

            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary, so per-call headers never leak
            // into Configuration.DefaultHeader. Later Add calls throw ArgumentException if the
            // defaults already hold the same key, such as "Accept" or "If-Match".
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // A null result from SelectHeaderAccept leaves the Accept header off rather than
            // sending an empty value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is always non-null here, because of the check above. Its string form replaces
            // the {id} segment of path_.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            // If-Match is sent only when given. Without it the delete is not tied to a particular
            // version of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, not Add, is used here, so a default "Authorization" header is
                // overwritten rather than causing a duplicate-key error. An empty or null token
                // sends no Authorization header at all, including any default one, which is left
                // unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is captured before the factory runs, so it is available even when
            // the factory returns no exception.
            int statusCode = (int) response.StatusCode;

            // Only the factory turns a failed response into an exception. If it returns null, an
            // error status still comes back as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteProviderStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Response headers go into a dictionary keyed by name. Two headers with the same name
            // make ToDictionary throw ArgumentException. Delete has no body, so Data is always
            // null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteProviderStatusDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // This awaits the full response, so exceptions from the factory surface when the
             // returned task is awaited.
             await DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be deleted.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->DeleteProviderStatusDescriptorById");

            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // The default headers are copied, as in the blocking form. A default entry with the
            // same key as an added header makes Add throw.
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is always non-null here, because of the check above. Its string form replaces
            // {id} in the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header. No header is added when
                // the token is null or empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null result from the factory lets error responses return as ordinary ApiResponse
            // values.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteProviderStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw. Data is always null for a
            // delete.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProviderStatusDescriptorDelete&gt;</returns>
        public List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete> DeletesProviderStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>> localVarResponse = DeletesProviderStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the deserialized list is returned. The status code and headers are dropped;
             // use the WithHttpInfo form to read them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProviderStatusDescriptorDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete> > DeletesProviderStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This path is matched literally, so "deletes" is not taken as an id by this client.
            var path_ = "/ralvobex/providerStatusDescriptors/deletes";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null argument leaves its query key out entirely, so the server's default applies.
            // A value such as offset 0 is still sent, as offset=0. The empty first argument passes
            // no collection format to ParameterToKeyValuePairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently. Passing only one
            // leaves the other bound to the server's default.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is still sent, as a value, because only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not in the query. Add throws if the
            // default headers already hold "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Authorization is set last with the indexer, so it replaces any default value
                // when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // Deserialization below only runs when the factory returns null for this response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of delete records. The cast relies on
            // Deserialize returning that exact list type for the given typeof.
            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>)));
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProviderStatusDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>> DeletesProviderStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>> localVarResponse = await DeletesProviderStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only Data is returned. The status code and headers are available from the
             // WithHttpInfo form.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProviderStatusDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>>> DeletesProviderStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/providerStatusDescriptors/deletes";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted from the query, while zero or false values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header here too, so a matching default header makes Add
            // throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null result from the factory lets the response continue to deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast relies on Deserialize returning the requested list type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorDelete>)));
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="providerStatusDescriptorId">The Identifier of the ProviderStatus. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexProviderStatusDescriptor&gt;</returns>
        public List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>> localVarResponse = GetProviderStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, providerStatusDescriptorId, snapshotIdentifier);
             // Only the deserialized list is returned, without the status code or headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="providerStatusDescriptorId">The Identifier of the ProviderStatus. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProviderStatusDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor> > GetProviderStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null)
        {
            // The collection path without an id is used, so providerStatusDescriptorId below
            // filters by query string rather than addressing one resource.
            var path_ = "/ralvobex/providerStatusDescriptors";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // providerStatusDescriptorId is an int filter sent in the query. This differs from the
            // string id used in the by-id path.
            if (providerStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerStatusDescriptorId", providerStatusDescriptorId)); // query parameter
            // A null snapshot identifier sends no header. A non-null one makes Add throw if a
            // default header of that name exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // Deserialization only happens when the factory returns null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of descriptors and cast to that list type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>)));
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="providerStatusDescriptorId">The Identifier of the ProviderStatus. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexProviderStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>> localVarResponse = await GetProviderStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, providerStatusDescriptorId, snapshotIdentifier);
             // Only Data is returned from the awaited response.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="providerStatusDescriptorId">The Identifier of the ProviderStatus. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexProviderStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>>> GetProviderStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/providerStatusDescriptors";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Null filters are left out of the query, while a zero id filter is still sent.
            if (providerStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerStatusDescriptorId", providerStatusDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets the response reach deserialization.
                Exception exception = ExceptionFactory("GetProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>)));
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexProviderStatusDescriptor</returns>
        public MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor GetProviderStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor> localVarResponse = GetProviderStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only Data is returned, so the status code is not visible here; use the WithHttpInfo
             // form to inspect it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexProviderStatusDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse< MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor > GetProviderStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->GetProviderStatusDescriptorsById");

            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            // If-None-Match is sent only when given. The header is added with Add, so a default
            // header of the same name makes this throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are added with Add, and a matching default header makes either
            // throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory sees the response before deserialization and decides whether it becomes
            // an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetProviderStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor and cast to that type.
            return new MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor)));
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexProviderStatusDescriptor</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor> localVarResponse = await GetProviderStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only Data is returned from the awaited response.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexProviderStatusDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->GetProviderStatusDescriptorsById");

            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            // If-None-Match and Snapshot-Identifier are each added only when non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets the response continue to deserialization.
                Exception exception = ExceptionFactory("GetProviderStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor.
            return new MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor)));
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexProviderStatusDescriptorKeyChange&gt;</returns>
        public List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange> KeyChangesProviderStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>> localVarResponse = KeyChangesProviderStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the deserialized key-change list is returned.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexProviderStatusDescriptorKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange> > KeyChangesProviderStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The keyChanges path takes the same paging and change-version parameters as the
            // deletes listing.
            var path_ = "/ralvobex/providerStatusDescriptors/keyChanges";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted from the query, while zero or false values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header; a matching default header makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // Deserialization only runs when the factory returns null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records and cast to that list type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>)));
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexProviderStatusDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>> KeyChangesProviderStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>> localVarResponse = await KeyChangesProviderStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only Data is returned from the awaited response.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexProviderStatusDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>>> KeyChangesProviderStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/providerStatusDescriptors/keyChanges";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets the response continue to deserialization.
                Exception exception = ExceptionFactory("KeyChangesProviderStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of key-change records.
            return new MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexProviderStatusDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <returns></returns>
        public void PostProviderStatusDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor)
        {
            // The returned ApiResponse is discarded, so callers see only exceptions from the
            // factory.
            PostProviderStatusDescriptorWithHttpInfo(providerStatusDescriptor);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostProviderStatusDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor)
        {
            // verify the required parameter 'providerStatusDescriptor' is set
            if (providerStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'providerStatusDescriptor' when calling ProviderStatusDescriptorsApi->PostProviderStatusDescriptor");

            // POST goes to the collection path with no id. Any identity comes from the serialized
            // body.
            var path_ = "/ralvobex/providerStatusDescriptors";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is non-null here, because of the check above, so it goes through
            // ApiClient.Serialize. The Content-Type selected above goes with that serialized body.
            if (providerStatusDescriptor != null && providerStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(providerStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = providerStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization header. None is sent when the
                // token is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // Only the factory decides whether the response becomes an exception. Otherwise the
            // status code and headers are returned.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostProviderStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back. Data is always null, so any information the server returns is
            // available only from the headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostProviderStatusDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor)
        {
             // Exceptions from the factory surface when this task is awaited.
             await PostProviderStatusDescriptorAsyncWithHttpInfo(providerStatusDescriptor);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostProviderStatusDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor)
        {
            // verify the required parameter 'providerStatusDescriptor' is set
            if (providerStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'providerStatusDescriptor' when calling ProviderStatusDescriptorsApi->PostProviderStatusDescriptor");

            var path_ = "/ralvobex/providerStatusDescriptors";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is non-null here, so it is serialized before sending.
            if (providerStatusDescriptor != null && providerStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(providerStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = providerStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result returns the response as an ApiResponse with null Data.
                Exception exception = ExceptionFactory("PostProviderStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be updated.</param>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutProviderStatusDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null)
        {
            // The returned ApiResponse is discarded, so callers see only exceptions from the
            // factory.
            PutProviderStatusDescriptorWithHttpInfo(id, providerStatusDescriptor, ifMatch);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be updated.</param>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutProviderStatusDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->PutProviderStatusDescriptor");
            // verify the required parameter 'providerStatusDescriptor' is set
            if (providerStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'providerStatusDescriptor' when calling ProviderStatusDescriptorsApi->PutProviderStatusDescriptor");

            // The id in the path names the resource to replace. The body is sent as well, so both
            // must describe the same resource for the server to accept it.
            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            // If-Match is sent only when given. Without it the update is not tied to a particular
            // resource version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is non-null here, because of the check above, so it is serialized into the
            // request body.
            if (providerStatusDescriptor != null && providerStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(providerStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = providerStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token replaces any default Authorization header. None is sent when the token
                // is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null factory result returns even an error status as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutProviderStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Nothing is deserialized. Data is always null, so only the status code and headers
            // are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be updated.</param>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutProviderStatusDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null)
        {
             // Exceptions surface when this task is awaited.
             await PutProviderStatusDescriptorAsyncWithHttpInfo(id, providerStatusDescriptor, ifMatch);
        }

        /// <summary>
        /// Contains all potential ProviderStatus with the ability to handle a range of scenarios
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the ProviderStatus resource to be updated.</param>
        /// <param name="providerStatusDescriptor">The values/updates that should replace the existing ProviderStatus.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutProviderStatusDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling ProviderStatusDescriptorsApi->PutProviderStatusDescriptor");
            // verify the required parameter 'providerStatusDescriptor' is set
            if (providerStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'providerStatusDescriptor' when calling ProviderStatusDescriptorsApi->PutProviderStatusDescriptor");

            var path_ = "/ralvobex/providerStatusDescriptors/{id}";
            
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills {id} in the path. If-Match, when given, is added with Add, so a default
            // If-Match header makes this throw.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url) parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is non-null here, so it is serialized into the body.
            if (providerStatusDescriptor != null && providerStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(providerStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = providerStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result returns the response without throwing.
                Exception exception = ExceptionFactory("PutProviderStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
