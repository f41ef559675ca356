using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{    /// <summary>
	/// Represents a collection of functions to interact with the API endpoints.
	/// </summary>
	public class OperationalStatusDescriptorsApi : IOperationalStatusDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Private Members
	    /// <summary>
	    /// Helps us create and maintain exception strategies that are easy to work with.
	    /// </summary>
		private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        #endregion
        #region Constructors
        #region OperationalStatusDescriptorsApi
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationalStatusDescriptorsApi"/> class
        /// using the given base path
        /// </summary>
        /// <returns></returns>
        public OperationalStatusDescriptorsApi(String basePath)
        {
            // Each instance built this way gets its own Configuration. Headers or an access token
            // set on Configuration.Default do not apply to it, and changes made through this
            // instance stay private to it.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // This replaces the field initializer's factory, which always returns null. From here
            // on, failed responses are turned into exceptions by the default factory.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
#endregion
#region OperationalStatusDescriptorsApi
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationalStatusDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public OperationalStatusDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // When no configuration is given, the shared Configuration.Default is used.
            // AddDefaultHeader or token changes made through this instance then affect every other
            // user of Default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This replaces the null-returning initializer, as the other constructor does, so both
            // construction paths translate errors the same way.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        #endregion
#endregion
#region GetBasePath
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the URL from the ApiClient's RestClient, not from Configuration.BasePath.
            // It reflects whatever client is currently attached to the configuration.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        #endregion
        #region SetBasePath
        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        #endregion
#region Configuration
        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        #endregion
#region ExceptionFactory
        /// <summary>
        /// Gets or sets the exception factory.
        /// </summary>
        /// <value>
        /// The exception factory.
        /// </value>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate returns only the last target's result, so
                // exceptions built by earlier factories would be lost. The getter refuses a
                // combined delegate instead of silently dropping them.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }
            // Assigning null turns off all error translation. Every method then returns normally
            // whatever the status code, and the plain forms hand back whatever Deserialize yields
            // for an error body.
            set { _exceptionFactory = value; }
        }
        #endregion
        #region DefaultHeader
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a read-only view over the live dictionary, not a snapshot. Later
            // changes to Configuration.DefaultHeader show through it, and writes through it throw
            // NotSupportedException.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        #endregion
        #region AddDefaultHeader
        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the Configuration, which may be the shared Default. The header is
            // then sent by every API object that uses that configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }
        #endregion
        #region DeleteOperationalStatusDescriptorById

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteOperationalStatusDescriptorById(string id, string ifMatch = null)
        {
            // The response is discarded. Success is signalled only by the absence of an exception,
            // so with a null ExceptionFactory a failed delete also returns silently.
            DeleteOperationalStatusDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteOperationalStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->DeleteOperationalStatusDescriptorById");

            // The {id} token is filled from pathParams by the ApiClient, so the key added below
            // must stay exactly "id".
            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a fresh dictionary, so headers added for this call
            // never leak back into Configuration.DefaultHeader. Because the copy keeps the keys,
            // the Add calls below throw ArgumentException if the defaults already hold the same
            // key with the same casing, such as "Accept" or "If-Match". Authorization is assigned
            // through the indexer, so a default Authorization header is overwritten rather than
            // rejected.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            // A content type is chosen even though DELETE sends no body. It is passed along so
            // that every verb takes the same request path.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            // A null result means no Accept header is added at all, rather than an empty one.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This uses Add, not the indexer, so a default header already named "If-Match" makes
            // this call throw before any request is sent.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.DELETE, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is taken as an int before the factory runs. A response the factory
            // does not reject is returned as is, so callers must inspect the status code
            // themselves whenever the factory returns null.
            int statusCode = (int)response.StatusCode;

            // ExceptionFactory is read twice here, once for the null check and once to invoke it.
            // Each read runs the multicast check, so a combined delegate throws
            // InvalidOperationException only after the DELETE has already reached the server.
            if (ExceptionFactory != null)
            {
                // The operation name is the key the factory sees. The sync and async forms pass
                // the same string, so a custom factory treats both alike.
                Exception exception = ExceptionFactory("DeleteOperationalStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. Such a response fails here even after the factory has accepted it.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteOperationalStatusDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The wrapper awaits the full call, so exceptions from validation, transport or the
            // factory surface on the returned task rather than being thrown synchronously.
            await DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->DeleteOperationalStatusDescriptorById");

            // This mirrors the blocking delete step for step; the two must be changed together or
            // the sync and async forms will send different requests.
            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the blocking form, Add throws if the default headers already contain
            // "If-Match".
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.DELETE, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // As in the blocking form, a multicast factory throws here only after the request has
            // been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteOperationalStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, duplicate response header names make ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        #endregion
        #region DeletesOperationalStatusDescriptors

        /// <summary>
        /// Returns a list of RalvoBexOperationalStatusDescriptors that have been deleted. <br />***Features***<ul><li>The deletes feature enables an API consumer to keep a local data store in synchronization with the master data store.</li><li>A deleted resource will always return the \&quot;id\&quot; of the deleted resource and the natural key for the resource. This natural key can be used to resolve &#39;deletes&#39; and &#39;keyChanges&#39; in cached data.</li></ul><hr />
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <returns>List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public List<RalvoBexOperationalStatusDescriptor> DeletesOperationalStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Any failure is thrown by the WithHttpInfo call before Data is read, so a returned
            // list always comes from a response the factory accepted.
            return DeletesOperationalStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion).Data;
        }

        /// <summary>
        /// Returns a list of RalvoBexOperationalStatusDescriptors that have been deleted. <br />***Features***<ul><li>The deletes feature enables an API consumer to keep a local data store in synchronization with the master data store.</li><li>A deleted resource will always return the \&quot;id\&quot; of the deleted resource and the natural key for the resource. This natural key can be used to resolve &#39;deletes&#39; and &#39;keyChanges&#39; in cached data.</li></ul><hr />
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This endpoint returns deleted records only. Its results carry the id and natural key
            // of each deleted record, which is what lets a local copy drop entries it still holds.
            var path = "/ralvobex/operationalStatusDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // Null values are skipped, so the server defaults apply. The change-version window
            // bounds are sent independently, and no check is made that minChangeVersion does not
            // exceed maxChangeVersion.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesOperationalStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexOperationalStatusDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexOperationalStatusDescriptor>)));
        }

        /// <summary>
        /// Returns a list of RalvoBexOperationalStatusDescriptors that have been deleted. <br />***Features***<ul><li>The deletes feature enables an API consumer to keep a local data store in synchronization with the master data store.</li><li>A deleted resource will always return the \&quot;id\&quot; of the deleted resource and the natural key for the resource. This natural key can be used to resolve &#39;deletes&#39; and &#39;keyChanges&#39; in cached data.</li></ul><hr />
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Failures are thrown while awaiting the call, so Data is read only from an accepted
            // response.
            ApiResponse<List<RalvoBexOperationalStatusDescriptor>> localVarResponse = await DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns a list of RalvoBexOperationalStatusDescriptors that have been deleted. <br />***Features***<ul><li>The deletes feature enables an API consumer to keep a local data store in synchronization with the master data store.</li><li>A deleted resource will always return the \&quot;id\&quot; of the deleted resource and the natural key for the resource. This natural key can be used to resolve &#39;deletes&#39; and &#39;keyChanges&#39; in cached data.</li></ul><hr />
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexOperationalStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This mirrors the blocking deletes call and must keep the same path and parameters.
            var path = "/ralvobex/operationalStatusDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // As in the blocking form, null values are omitted and no range checks are applied.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // As in the blocking form, the factory receives the same operation name for both
            // forms.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesOperationalStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, duplicate header names or a body of the wrong shape fail
            // here.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexOperationalStatusDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexOperationalStatusDescriptor>)));

        }

        #endregion
        #region GetOperationalStatusDescriptors

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="operationalStatusDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public List<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null)
        {
            // Only the Data part is returned, so the Total-Count header requested through
            // totalCount is dropped. Callers who need it must use the WithHttpInfo form and read
            // it from the headers.
            return GetOperationalStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, operationalStatusDescriptorId).Data;
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="operationalStatusDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null)
        {

            var path = "/ralvobex/operationalStatusDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // Each paging or filter value is added only when non-null, so an omitted value lets
            // the server apply its own default (offset 0, limit 25). No range check is done here;
            // a limit outside 1 to 500 or a negative offset is sent unchanged and left to the
            // server to reject.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // This is sent only when non-null. The server then reports the count in a response
            // header, never in the list body, so only the WithHttpInfo forms expose it.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters on the numeric descriptor id, which is a different key from the string
            // resource id used in the {id} path of the by-id calls.
            if (operationalStatusDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptorId", operationalStatusDescriptorId)); // query parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationalStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexOperationalStatusDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexOperationalStatusDescriptor>)));
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="operationalStatusDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexOperationalStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null)
        {
            // Only Data is returned, so the Total-Count header is lost, as in the blocking form.
            ApiResponse<List<RalvoBexOperationalStatusDescriptor>> localVarResponse = await GetOperationalStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, operationalStatusDescriptorId);
            return localVarResponse.Data;

        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Sets the maximum number of results to be returned by the service. Must be set to a value between 1 and 500. If unspecified, the service will default to 25. (optional, default to 25)</param>
        /// <param name="minChangeVersion">This value sets the **ChangeVersion** that represents the start of a delta window of records that are to be returned. (optional)</param>
        /// <param name="maxChangeVersion">This value sets the **ChangeVersion** that represents the end of a delta window of records that are to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="operationalStatusDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexOperationalStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null)
        {

            var path = "/ralvobex/operationalStatusDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // As in the blocking form, each value is sent only when non-null and left to the
            // server to validate.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (operationalStatusDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptorId", operationalStatusDescriptorId)); // query parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationalStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, duplicate header names or a body of the wrong shape fail
            // here.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexOperationalStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexOperationalStatusDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexOperationalStatusDescriptor>)));

        }

        #endregion
        #region GetOperationalStatusDescriptorsById

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexOperationalStatusDescriptor</returns>
        public RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById(string id, string ifNoneMatch = null)
        {
            return GetOperationalStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch).Data;
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexOperationalStatusDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->GetOperationalStatusDescriptorsById");

            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-None-Match set, the server may answer 304 with no body. That status goes to
            // the factory like any other, and if it is not rejected, Data is whatever Deserialize
            // returns for an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationalStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The result of Deserialize is cast to the model type, so a body that maps to another
            // type fails with InvalidCastException here rather than in the factory.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexOperationalStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexOperationalStatusDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexOperationalStatusDescriptor)));
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexOperationalStatusDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null)
        {
            // Failures are thrown while awaiting, before Data is read.
            ApiResponse<RalvoBexOperationalStatusDescriptor> localVarResponse = await GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
            return localVarResponse.Data;

        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexOperationalStatusDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->GetOperationalStatusDescriptorsById");

            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the blocking form, a 304 reply is handed to the factory like any other status.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.GET, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationalStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, the deserialized body is cast to the model type and a
            // mismatch throws.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexOperationalStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexOperationalStatusDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexOperationalStatusDescriptor)));

        }

        #endregion
        #region PostOperationalStatusDescriptor

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationalStatusDescriptor"></param>
        /// <returns></returns>
        public void PostOperationalStatusDescriptor(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor)
        {
            // The response is discarded, so any Location or ETag header the server sends for the
            // new record is reachable only through the WithHttpInfo form.
            PostOperationalStatusDescriptorWithHttpInfo(operationalStatusDescriptor);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationalStatusDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostOperationalStatusDescriptorWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor)
        {
            // verify the required parameter 'operationalStatusDescriptor' is set
            if (operationalStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'operationalStatusDescriptor' when calling OperationalStatusDescriptorsApi->PostOperationalStatusDescriptor");

            var path = "/ralvobex/operationalStatusDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // The earlier null check guarantees a value, so the model is serialized to JSON text
            // for the POST body.
            if (operationalStatusDescriptor != null && operationalStatusDescriptor.GetType() != typeof(byte[]))
            {
                body = Configuration.ApiClient.Serialize(operationalStatusDescriptor); // http body (model) parameter
            }
            else
            {
                body = operationalStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.POST, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostOperationalStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationalStatusDescriptor"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostOperationalStatusDescriptorAsync(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor)
        {
            // The response is discarded, as in the blocking form, so a failure shows only as a
            // faulted task.
            await PostOperationalStatusDescriptorAsyncWithHttpInfo(operationalStatusDescriptor);

        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationalStatusDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostOperationalStatusDescriptorAsyncWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor)
        {
            // verify the required parameter 'operationalStatusDescriptor' is set
            if (operationalStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'operationalStatusDescriptor' when calling OperationalStatusDescriptorsApi->PostOperationalStatusDescriptor");

            var path = "/ralvobex/operationalStatusDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // Like the blocking form, this path serializes the non-null model to JSON text before
            // sending it.
            if (operationalStatusDescriptor != null && operationalStatusDescriptor.GetType() != typeof(byte[]))
            {
                body = Configuration.ApiClient.Serialize(operationalStatusDescriptor); // http body (model) parameter
            }
            else
            {
                body = operationalStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.POST, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // As in the blocking form, the same operation name is passed so a custom factory
                // treats both forms alike.
                Exception exception = ExceptionFactory("PostOperationalStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        #endregion
        #region PutOperationalStatusDescriptor

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="operationalStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutOperationalStatusDescriptor(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null)
        {
            // The response is discarded. A caller that needs the new ETag for a later If-Match
            // must use the WithHttpInfo form.
            PutOperationalStatusDescriptorWithHttpInfo(id, operationalStatusDescriptor, ifMatch);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="operationalStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutOperationalStatusDescriptorWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->PutOperationalStatusDescriptor");
            // verify the required parameter 'operationalStatusDescriptor' is set
            if (operationalStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'operationalStatusDescriptor' when calling OperationalStatusDescriptorsApi->PutOperationalStatusDescriptor");

            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the version the caller last saw. A mismatch is reported by the
            // server as an error status and surfaces through the factory, so concurrent edits are
            // not overwritten silently.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The null check above guarantees a value here, so the model is always serialized to
            // JSON text before being sent as the PUT body.
            if (operationalStatusDescriptor != null && operationalStatusDescriptor.GetType() != typeof(byte[]))
            {
                body = Configuration.ApiClient.Serialize(operationalStatusDescriptor); // http body (model) parameter
            }
            else
            {
                body = operationalStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                 Method.PUT, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutOperationalStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="operationalStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutOperationalStatusDescriptorAsync(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null)
        {
            // The response is discarded, as in the blocking form. The new ETag needs the
            // WithHttpInfo form.
            await PutOperationalStatusDescriptorAsyncWithHttpInfo(id, operationalStatusDescriptor, ifMatch);

        }

        /// <summary>
        /// The OperationalStatus Descriptor is a set of codes and descriptions that describe a facility&#39;s operational status. Designates whether the facility is opened, closed, proposed, or planned. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="operationalStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutOperationalStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling OperationalStatusDescriptorsApi->PutOperationalStatusDescriptor");
            // verify the required parameter 'operationalStatusDescriptor' is set
            if (operationalStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'operationalStatusDescriptor' when calling OperationalStatusDescriptorsApi->PutOperationalStatusDescriptor");

            var path = "/ralvobex/operationalStatusDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object body = null;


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

            // path parameter
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the blocking form, Add throws if the default headers already contain
            // "If-Match".
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Like the blocking form, this path serializes the non-null model to JSON text before
            // sending it.
            if (operationalStatusDescriptor != null && operationalStatusDescriptor.GetType() != typeof(byte[]))
            {
                body = Configuration.ApiClient.Serialize(operationalStatusDescriptor); // http body (model) parameter
            }
            else
            {
                body = operationalStatusDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                 Method.PUT, queryParams, body, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // As in the blocking form, the same operation name is passed to the factory.
                Exception exception = ExceptionFactory("PutOperationalStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, no body is read, and duplicate response header names make
            // ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        #endregion
    }
}
