using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RestSharp;

using MelbeLix.Sdk.Client; 
using MelbeLix.Sdk.v3.Models.Descriptors; 

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class NetworkPurposeDescriptorsApi :  INetworkPurposeDescriptorsApi, IApiAccessor
    {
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
            // This reads the URL from the RestClient that currently belongs to the configuration.
            // Replacing Configuration.ApiClient changes what is returned here, while SetBasePath
            // above has no effect.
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
                // A multicast delegate returns only the last handler's result, so an exception
                // built by an earlier handler would be lost. For that reason the getter refuses a
                // chain of more than one handler, and it does so every time any call reads it.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This initial factory returns null for every response, so no call would throw on an error
        /// status. The constructors replace it straight away with the configured default.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it still reflects later changes made through
            // Configuration.AddDefaultHeader, because it wraps the dictionary rather than copying
            // it.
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
            // This goes to the configuration, which may be shared. A header added here is sent by
            // every API object that uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkPurposeDescriptorsApi"/> class
        /// using the given base path.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        /// <returns></returns>
        public NetworkPurposeDescriptorsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration. Headers, token and
            // client set on it do not reach instances built on Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // This runs after the configuration exists and overwrites the field initialiser.
            // Errors are then turned into exceptions by the configured default factory unless a
            // caller sets ExceptionFactory again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkPurposeDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public NetworkPurposeDescriptorsApi(Configuration configuration = null)
        {
            // A null configuration means the shared Configuration.Default. Any change to its
            // headers or access token is then seen by every instance that also fell back to it.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set in both constructors, so a supplied configuration does not change which
            // factory is used. Assign ExceptionFactory after construction to use a different one.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns></returns>
        public void DeleteNetworkPurposeDescriptorById (string id, string ifMatch = null)
        {
             // The status and headers are discarded. Use the WithHttpInfo form to read them. With
             // an If-Match tag, the server can refuse the delete when the record has changed since
             // that tag was read.
             DeleteNetworkPurposeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > DeleteNetworkPurposeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->DeleteNetworkPurposeDescriptorById");

            // The {id} placeholder is filled from pathParams by the client when the request is
            // built, so the key "id" must match the placeholder name exactly.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary so that Accept, If-Match and
            // Authorization added for this call never end up in Configuration.DefaultHeader. If
            // the defaults already hold Accept or If-Match, the Add calls below throw
            // ArgumentException for the duplicate key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A DELETE sends no body, so postBody stays null. The content type below is still
            // passed on to the client.
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            // The client chooses one of the listed content types. With only JSON listed, that is
            // the only possible choice.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is sent at all, rather than an empty one.
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so a default Authorization header is
                // replaced instead of causing a duplicate-key error. When the token is null or
                // empty, any default Authorization header is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // RestSharp leaves StatusCode at 0 when no HTTP response arrived, for example on a
            // connection failure. The exception factory therefore sees 0 rather than a server
            // status.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // The operation name is passed to the factory so that the exception message can
                // say which call failed.
                var exception = ExceptionFactory("DeleteNetworkPurposeDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            // ToDictionary throws ArgumentException if the response carries the same header name
            // more than once. Delete has no body to read, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The exception from a missing id or an error status surfaces only when this task is
             // awaited, not when the method is called.
             await DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->DeleteNetworkPurposeDescriptorById");

            // This is the same route as the blocking delete. Keep the two in step if the path ever
            // changes.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied so that per-call headers stay local to this request. A
            // duplicate Accept or If-Match in the defaults makes the Add calls below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overwrites any default Authorization value. An empty token leaves the
                // defaults as they are.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when RestSharp received no response at all.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // A null ExceptionFactory skips this check, so an error status returns normally.
                var exception = ExceptionFactory("DeleteNetworkPurposeDescriptorById", response);
                if (exception != null) throw exception;
            }
            
            // A repeated response header name makes ToDictionary throw ArgumentException.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

        /// <summary>
        /// Indicates deleted resources for NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>List<RalvoBexNetworkPurposeDescriptor></returns>
        public List<RalvoBexNetworkPurposeDescriptor> DeletesNetworkPurposeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only the deserialised list is returned. Paging and change-version information from
             // the headers is available only from the WithHttpInfo form.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = DeletesNetworkPurposeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Indicates deleted resources for NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexNetworkPurposeDescriptor></returns>
        public ApiResponse< List<RalvoBexNetworkPurposeDescriptor> > DeletesNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This route lists records removed on the server so that a synchronising client can
            // drop its local copies. It takes no id.
            var path_ = "/ralvobex/networkPurposeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Each filter is added only when it has a value, so an omitted one leaves the server
            // default in force rather than sending an empty value. For example, offset 50 with
            // limit 25 asks for items 51 to 75.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change-version window. For example,
            // min 101 and max 200 asks only for deletions recorded in that range, so a client that
            // last synced at 100 can fetch the next window.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces, rather than adds to, any Authorization value taken from the defaults.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when the request never got an HTTP response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // The factory decides whether this status counts as an error. If it returns null,
                // the body is still deserialised below.
                var exception = ExceptionFactory("DeletesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // The cast assumes Deserialize returns a list or null for this type. A repeated header
            // name makes ToDictionary throw before the body is read.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
        }

        /// <summary>
        /// Indicates deleted resources for NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List<RalvoBexNetworkPurposeDescriptor></returns>
        public async System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> DeletesNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Errors surface when this task is awaited. Only Data is handed back.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = await DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Indicates deleted resources for NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List<RalvoBexNetworkPurposeDescriptor>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This is the same deletes route as the blocking version and takes the same filters.
            var path_ = "/ralvobex/networkPurposeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the defaults. A default Accept header makes the Add below
            // throw a duplicate-key error.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Null filters are left out entirely. For example, offset 0 with limit 100 returns at
            // most the first 100 deleted records.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token overrides a default Authorization header only when it is
                // non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when no response arrived.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // With no factory, an error status falls through to deserialisation.
                var exception = ExceptionFactory("DeletesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // A duplicated response header name throws here. The body is cast to a list of
            // descriptors.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count should be returned (optional)</param>
        /// <param name="networkPurposeDescriptorId">The identifier for the NetworkPurposeDescriptor. </param>
        /// <returns>List<RalvoBexNetworkPurposeDescriptor></returns>
        public List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null)
        {
             // Only the list is returned. When totalCount is true, any count the server sends in a
             // header can only be read through the WithHttpInfo form.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = GetNetworkPurposeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, networkPurposeDescriptorId);
             return localVarResponse.Data;
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count should be returned (optional)</param>
        /// <param name="networkPurposeDescriptorId">The identifier for the NetworkPurposeDescriptor. </param>
        /// <returns>ApiResponse of List<RalvoBexNetworkPurposeDescriptor></returns>
        public ApiResponse< List<RalvoBexNetworkPurposeDescriptor> > GetNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null)
        {

            // This is the collection route. Filters go in the query string, not the path.
            var path_ = "/ralvobex/networkPurposeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the defaults, so the Accept and Authorization values set here are not
            // stored back into the configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Unset filters are omitted so that the server applies its own defaults. For example,
            // offset 20 with limit 10 returns the third page of ten.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when it is set. Passing false sends the value explicitly,
            // which is different from leaving it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters by the descriptor's own id value, whereas the by-id call puts the
            // resource id in the path.
            if (networkPurposeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "networkPurposeDescriptorId", networkPurposeDescriptorId)); // query parameter
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when RestSharp got no response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // A null factory result means this status is accepted and the body is
                // deserialised.
                var exception = ExceptionFactory("GetNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // A duplicate response header name makes ToDictionary throw ArgumentException.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count should be returned (optional)</param>
        /// <param name="networkPurposeDescriptorId">The identifier for the NetworkPurposeDescriptor. </param>
        /// <returns>Task of List<RalvoBexNetworkPurposeDescriptor></returns>
        public async System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null)
        {
             // Exceptions appear when this task is awaited. Headers are dropped and only the list
             // is returned.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = await GetNetworkPurposeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, networkPurposeDescriptorId);
             return localVarResponse.Data;

        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if total count should be returned (optional)</param>
        /// <param name="networkPurposeDescriptorId">The identifier for the NetworkPurposeDescriptor. </param>
        /// <returns>Task of ApiResponse (List<RalvoBexNetworkPurposeDescriptor>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null)
        {

            // This matches the blocking list route and its query filters.
            var path_ = "/ralvobex/networkPurposeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The per-call header copy keeps additions out of Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Only filters with values are sent. For example, limit 500 asks for up to 500 items
            // starting at offset, or from the start when no offset is given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false totalCount is still sent. Only null leaves the parameter out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (networkPurposeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "networkPurposeDescriptorId", networkPurposeDescriptorId)); // query parameter
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overrides the default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when there was no HTTP response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // The factory can turn this status into an exception. Null lets the body be read.
                var exception = ExceptionFactory("GetNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }
            
            // A repeated header name throws before deserialisation.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>RalvoBexNetworkPurposeDescriptor</returns>
        public RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById (string id, string ifNoneMatch = null)
        {
             // Only the model is returned. The ETag needed later for If-Match on update or delete
             // is in the headers, which only the WithHttpInfo form exposes.
             ApiResponse<RalvoBexNetworkPurposeDescriptor> localVarResponse = GetNetworkPurposeDescriptorsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>ApiResponse of RalvoBexNetworkPurposeDescriptor</returns>
        public ApiResponse< RalvoBexNetworkPurposeDescriptor > GetNetworkPurposeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->GetNetworkPurposeDescriptorsById");

            // The id is substituted into the path, so it names the resource being fetched rather
            // than acting as a query filter.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the defaults. A default Accept or If-None-Match header makes the Add
            // calls below throw a duplicate-key error.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when no response arrived.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // With If-None-Match, an unchanged record can come back without a body. Whether
                // that raises an exception is decided by the factory here.
                var exception = ExceptionFactory("GetNetworkPurposeDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            // The response is cast to a single descriptor. A duplicate header name makes
            // ToDictionary throw.
            return new ApiResponse<RalvoBexNetworkPurposeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (RalvoBexNetworkPurposeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexNetworkPurposeDescriptor)));
        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>Task of RalvoBexNetworkPurposeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync (string id, string ifNoneMatch = null)
        {
             // Errors surface on await. Call the WithHttpInfo form to keep the ETag.
             ApiResponse<RalvoBexNetworkPurposeDescriptor> localVarResponse = await GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// A unique system generated value for mapping to the NetworkPurposeDescriptor.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNetworkPurposeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->GetNetworkPurposeDescriptorsById");

            // This is the same by-id route as the blocking fetch.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, which must not already hold Accept or
            // If-None-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides a default Authorization value only when it is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when RestSharp received no response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // The factory's verdict decides whether an unchanged-record reply is treated as an
                // error.
                var exception = ExceptionFactory("GetNetworkPurposeDescriptorsById", response);
                if (exception != null) throw exception;
            }
            
            // This deserialises a single descriptor. A repeated header name throws.
            return new ApiResponse<RalvoBexNetworkPurposeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                (RalvoBexNetworkPurposeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexNetworkPurposeDescriptor)));
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="networkPurposeDescriptor">The JSON representation of the &quot;networkPurposeDescriptor&quot; resource to be created.</param>
        /// <returns></returns>
        public void PostNetworkPurposeDescriptor (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
             // Nothing from the response is returned. Use the WithHttpInfo form to read the
             // headers the server sends after creating the record.
             PostNetworkPurposeDescriptorWithHttpInfo(networkPurposeDescriptor);
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="networkPurposeDescriptor">The JSON representation of the &quot;networkPurposeDescriptor&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PostNetworkPurposeDescriptorWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PostNetworkPurposeDescriptor");

            // Creation posts to the collection route, so no id is supplied by the caller.
            var path_ = "/ralvobex/networkPurposeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the defaults so that per-call headers stay out of the configuration. A
            // default Accept header makes the Add below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);


            if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialised to JSON by the client before sending. Its content type
                // is the JSON type selected above.
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when no response arrived.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // Without a factory, a rejected create returns normally and only the status code
                // reveals the rejection.
                var exception = ExceptionFactory("PostNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Create returns no body, so Data is always null. A repeated header name throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="networkPurposeDescriptor">The JSON representation of the &quot;networkPurposeDescriptor&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
             // Errors surface when this task is awaited.
             await PostNetworkPurposeDescriptorAsyncWithHttpInfo(networkPurposeDescriptor);

        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="networkPurposeDescriptor">The JSON representation of the &quot;networkPurposeDescriptor&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PostNetworkPurposeDescriptor");

            // This is the same collection route as the blocking create.
            var path_ = "/ralvobex/networkPurposeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy that must not already contain Accept.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);


            if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialised by the client before the request is built.
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token replaces a default Authorization header only when it is set.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when the request got no response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // A null factory result lets the call finish normally.
                var exception = ExceptionFactory("PostNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null here. A duplicated response header name throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="networkPurposeDescriptor">The JSON representation of &quot;networkPurposeDescriptor&quot;. Identity values cannot be changed.</param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns></returns>
        public void PutNetworkPurposeDescriptor (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
             // Pass the ETag from an earlier fetch as ifMatch so that the server can refuse the
             // update when someone else changed the record first. Without it, no precondition is
             // sent.
             PutNetworkPurposeDescriptorWithHttpInfo(id, networkPurposeDescriptor, ifMatch);
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="networkPurposeDescriptor">The JSON representation of &quot;networkPurposeDescriptor&quot;. Identity values cannot be changed.</param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PutNetworkPurposeDescriptorWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");

            // The record is chosen by the id in the path. The body must not try to change identity
            // values.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the defaults. A default Accept or If-Match header makes the Add calls
            // below throw a duplicate-key error.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));

            if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialised to JSON before it is handed to the client.
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token replaces any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when no response arrived.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // A stale If-Match tag produces an error status, and the factory decides whether
                // that becomes an exception.
                var exception = ExceptionFactory("PutNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null. A repeated header name throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="networkPurposeDescriptor">The JSON representation of &quot;networkPurposeDescriptor&quot;. Identity values cannot be changed.</param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
             // A precondition failure or a missing argument surfaces when this task is awaited.
             await PutNetworkPurposeDescriptorAsyncWithHttpInfo(id, networkPurposeDescriptor, ifMatch);

        }

        /// <summary>
        /// The description of the network purpose.
        /// 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the NetworkPurposeDescriptor. </param>
        /// <param name="networkPurposeDescriptor">The JSON representation of &quot;networkPurposeDescriptor&quot;. Identity values cannot be changed.</param>
        /// <param name="ifMatch">The ETag header value used to guard update and delete operations (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");

            // This is the same by-id route as the blocking update.
            var path_ = "/ralvobex/networkPurposeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy that must not already contain Accept or If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                      // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));

            if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialised to JSON before it is sent.
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }
            // authentication (bearerAuth) required
            // http bearer authentication required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides a default Authorization header only when it is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // This is 0 when RestSharp received no response.
            int statusCode = (int) response.StatusCode;

            // Use exception factory
            if (ExceptionFactory != null)
            {
                // The factory decides whether a rejected or stale update throws.
                var exception = ExceptionFactory("PutNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }
            
            // Data is always null. A duplicate header name throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), 
                null);
        }

    }
}
