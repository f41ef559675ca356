using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class BellSchedulesApi : IBellSchedulesApi, IApiAccessor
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
            // The value is read from the RestClient held by the current Configuration, so
            // replacing Configuration.ApiClient changes what this returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate is refused because invoking it would return only the last
                // handler's result, so an exception from an earlier handler would be lost. A null
                // factory passes this check and makes every call skip status checking.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This default returns null for every response and so never throws. Both constructors
        /// replace it with Configuration.DefaultExceptionFactory, so it applies only if a caller
        /// sets the property back.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;


        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // This wraps the live header dictionary without copying it. Later AddDefaultHeader
            // calls show through the wrapper, but callers cannot add through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the Configuration, which may be shared. Every later call from any
            // instance using that Configuration sends the header.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BellSchedulesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format</param>
        public BellSchedulesApi(String basePath)
        {
            // This builds a private Configuration, so changes to this instance do not touch
            // Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // This is assigned through the property setter. The getter's multicast check runs only
            // when a call reads ExceptionFactory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BellSchedulesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public BellSchedulesApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument selects the shared Configuration.Default. Headers, token and client
            // changes made through it then reach every instance built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void DeleteBellScheduleById(string id, string ifMatch = null)
        {
            DeleteBellScheduleByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteBellScheduleByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected here with status 400 and no request is sent. An empty string
            // is not caught and goes on to the path.
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->DeleteBellScheduleById");

            var path = "/ralvobex/bellSchedules/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies the default headers, so the per-call Accept, If-Match and
            // Authorization entries never leak back into the shared Configuration. Dictionary.Add
            // throws ArgumentException if DefaultHeader already holds Accept or If-Match; the
            // indexer used for Authorization does not.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A DELETE sends no body, but the selected type is still handed to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // If no Accept value is selected, the header is left out and the request falls back to
            // any Accept in DefaultHeader.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id cannot be null at this point because of the guard above, so {id} in the path is
            // always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match asks the server to apply the delete only while the stored resource still
            // carries this ETag. A null value sends no header and deletes unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any Authorization taken from DefaultHeader, so a
                // configured token always wins. A null or empty token leaves any default
                // Authorization header unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is the HTTP status cast to int, for example 204 on success or 412 when If-Match
            // no longer matches.
            int statusCode = (int)response.StatusCode;

            // The factory runs before the result is built, so a status it rejects throws here and
            // no ApiResponse is returned. With a null factory every status, failures included,
            // comes back as a normal result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteBellScheduleById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. There
            // is no body for a delete, so Data is always null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public async System.Threading.Tasks.Task DeleteBellScheduleByIdAsync(string id, string ifMatch = null)
        {
            // The wrapper drops the ApiResponse, so the status and headers are not visible to the
            // caller. Failures surface only as exceptions from the factory.
            await DeleteBellScheduleByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteBellScheduleByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This is the same null guard as the synchronous delete. It throws before the first
            // await, but the exception still arrives through the returned Task.
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->DeleteBellScheduleById");

            var path = "/ralvobex/bellSchedules/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the defaults for this call only. The Add calls below throw if
            // DefaultHeader already holds Accept or If-Match.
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A null ifMatch sends no precondition header, so the delete is not tied to a resource
            // version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any default Authorization header. An empty token
                // leaves it unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs, so the value returned matches the
            // status the factory inspected.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed matches the synchronous variant, so a custom factory cannot tell
                // sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeleteBellScheduleById", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The **Deletes** feature allows an API consumer, having previously ‘synchronized’ a set of Resources by GETting all available Resources via a GET operation, to now receive only the Resources that have been marked as deleted.  See the [*RalvoBex ODS / API Deletes and Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-DeletesandKeyChangesinv5.0andLater) and [*RalvoBex Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv3.2andLater) technical articles for more information about how Deletes work.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexBellScheduleDelete&gt;</returns>
        public List<TrackedChangesRalvoBexBellScheduleDelete> DeletesBellSchedules(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This returns Data only. The Total-Count header requested through totalCount is
            // reachable only from the WithHttpInfo variant.
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>> localVarResponse = DeletesBellSchedulesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The **Deletes** feature allows an API consumer, having previously ‘synchronized’ a set of Resources by GETting all available Resources via a GET operation, to now receive only the Resources that have been marked as deleted.  See the [*RalvoBex ODS / API Deletes and Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-DeletesandKeyChangesinv5.0andLater) and [*RalvoBex Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv3.2andLater) technical articles for more information about how Deletes work.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBellScheduleDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed sub-path of the collection, with no {id} placeholder, so pathParams
            // stays empty.
            var path = "/ralvobex/bellSchedules/deletes";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each paging or filter argument is added only when it is non-null, so omitted values
            // fall back to server defaults (offset 0, limit 25 per the parameter docs). An
            // explicit 0 is still sent as "offset=0".
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed as given. For example, min 100 and
            // max 200 send both values unchanged, and this code does not check that min ≤ max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // With totalCount=true, the count arrives as a Total-Count response header, not in the
            // list. It is kept in ApiResponse.Headers.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter. The Add call
            // throws if DefaultHeader already holds Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The same token rule applies as everywhere else: a non-empty token overwrites any
                // default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status throws here, before Deserialize. A failing response is
                // therefore never cast to the list type.
                Exception exception = ExceptionFactory("DeletesBellSchedules", response);
                if (exception != null) throw exception;
            }

            // Deserialize output is cast directly. If it returns something other than this list
            // type, the cast throws InvalidCastException.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBellScheduleDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBellScheduleDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The **Deletes** feature allows an API consumer, having previously ‘synchronized’ a set of Resources by GETting all available Resources via a GET operation, to now receive only the Resources that have been marked as deleted.  See the [*RalvoBex ODS / API Deletes and Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-DeletesandKeyChangesinv5.0andLater) and [*RalvoBex Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv3.2andLater) technical articles for more information about how Deletes work.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBellScheduleDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBellScheduleDelete>> DeletesBellSchedulesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the deserialized list is returned. Headers such as Total-Count are dropped in
            // this wrapper.
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>> localVarResponse = await DeletesBellSchedulesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The **Deletes** feature allows an API consumer, having previously ‘synchronized’ a set of Resources by GETting all available Resources via a GET operation, to now receive only the Resources that have been marked as deleted.  See the [*RalvoBex ODS / API Deletes and Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-DeletesandKeyChangesinv5.0andLater) and [*RalvoBex Key Changes: MetaEd / DMS v5.0 onwards*](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv3.2andLater) technical articles for more information about how Deletes work.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBellScheduleDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>>> DeletesBellSchedulesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is the same deletes endpoint as the synchronous variant, and its query building
            // matches it step for step.
            var path = "/ralvobex/bellSchedules/deletes";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted, not sent as empty values, so server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This sends the snapshot as a header. A duplicate in DefaultHeader makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory is checked before deserialization, so an error body is not parsed as
                // a list.
                Exception exception = ExceptionFactory("DeletesBellSchedules", response);
                if (exception != null) throw exception;
            }

            // The deserialized body is cast to the list type, and headers are copied with the same
            // duplicate-name rule as above.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBellScheduleDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBellScheduleDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="bellScheduleName">(optional)</param>
        /// <param name="schoolId">The identifier of the school. (optional)</param>
        /// <param name="alternateDayName">The name of the day on the calendar that will be used as the instructional day. (optional)</param>
        /// <param name="endTime">The latest time that instruction can take place. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="startTime">The time that day starts. (optional)</param>
        /// <param name="totalInstructionalTime">The total number of instructional minutes offered for instruction or the total time the facility is scheduled for student instruction associated with a bell schedule. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>List&lt;RalvoBexBellSchedule&gt;</returns>
        public List<RalvoBexBellSchedule> GetBellSchedules(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null)
        {
            // Filters are forwarded in declaration order. Reordering the call to WithHttpInfo
            // would silently swap same-typed strings such as endTime and startTime.
            MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>> localVarResponse = GetBellSchedulesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, bellScheduleName, schoolId, alternateDayName, endTime, id, startTime, totalInstructionalTime, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="bellScheduleName">(optional)</param>
        /// <param name="schoolId">The identifier of the school. (optional)</param>
        /// <param name="alternateDayName">The name of the day on the calendar that will be used as the instructional day. (optional)</param>
        /// <param name="endTime">The latest time that instruction can take place. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="startTime">The time that day starts. (optional)</param>
        /// <param name="totalInstructionalTime">The total number of instructional minutes offered for instruction or the total time the facility is scheduled for student instruction associated with a bell schedule. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexBellSchedule&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>> GetBellSchedulesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null)
        {

            // The collection path is shared with POST. Only the HTTP method distinguishes the
            // query from the upsert.
            var path = "/ralvobex/bellSchedules";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null filters become query pairs, so calling with no arguments returns the
            // server's first default page.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are sent as given. An empty string is non-null and is sent as an
            // empty filter value.
            if (bellScheduleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "bellScheduleName", bellScheduleName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (alternateDayName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternateDayName", alternateDayName)); // query parameter
            if (endTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endTime", endTime)); // query parameter
            // Here id is a query filter on the collection, unlike the path id of
            // GetBellSchedulesById. A null id adds no filter.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (startTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "startTime", startTime)); // query parameter
            // totalInstructionalTime is an int filter in minutes, per its parameter doc.
            if (totalInstructionalTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalTime", totalInstructionalTime)); // query parameter
            // The snapshot is a header. A duplicate Snapshot-Identifier in DefaultHeader makes Add
            // throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status throws before the body is deserialized.
                Exception exception = ExceptionFactory("GetBellSchedules", response);
                if (exception != null) throw exception;
            }

            // The body is cast to List<RalvoBexBellSchedule>. Headers with repeated names make
            // ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexBellSchedule>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexBellSchedule>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="bellScheduleName">(optional)</param>
        /// <param name="schoolId">The identifier of the school. (optional)</param>
        /// <param name="alternateDayName">The name of the day on the calendar that will be used as the instructional day. (optional)</param>
        /// <param name="endTime">The latest time that instruction can take place. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="startTime">The time that day starts. (optional)</param>
        /// <param name="totalInstructionalTime">The total number of instructional minutes offered for instruction or the total time the facility is scheduled for student instruction associated with a bell schedule. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of List&lt;RalvoBexBellSchedule&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexBellSchedule>> GetBellSchedulesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so paging headers are dropped.
            MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>> localVarResponse = await GetBellSchedulesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, bellScheduleName, schoolId, alternateDayName, endTime, id, startTime, totalInstructionalTime, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="bellScheduleName">(optional)</param>
        /// <param name="schoolId">The identifier of the school. (optional)</param>
        /// <param name="alternateDayName">The name of the day on the calendar that will be used as the instructional day. (optional)</param>
        /// <param name="endTime">The latest time that instruction can take place. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="startTime">The time that day starts. (optional)</param>
        /// <param name="totalInstructionalTime">The total number of instructional minutes offered for instruction or the total time the facility is scheduled for student instruction associated with a bell schedule. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexBellSchedule&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>>> GetBellSchedulesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string bellScheduleName = null, int? schoolId = null, string alternateDayName = null, string endTime = null, string id = null, string startTime = null, int? totalInstructionalTime = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/bellSchedules";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null filters are omitted, mirroring the synchronous variant.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (bellScheduleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "bellScheduleName", bellScheduleName)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (alternateDayName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternateDayName", alternateDayName)); // query parameter
            if (endTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endTime", endTime)); // query parameter
            // The id is a query filter here, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (startTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "startTime", startTime)); // query parameter
            if (totalInstructionalTime != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalInstructionalTime", totalInstructionalTime)); // query parameter
            // The snapshot is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before deserialization.
                Exception exception = ExceptionFactory("GetBellSchedules", response);
                if (exception != null) throw exception;
            }

            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexBellSchedule>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexBellSchedule>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexBellSchedule>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>RalvoBexBellSchedule</returns>
        public RalvoBexBellSchedule GetBellSchedulesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Data is returned alone. With ifNoneMatch, the status that shows whether the resource
            // changed is visible only through the WithHttpInfo variant.
            MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule> localVarResponse = GetBellSchedulesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>ApiResponse of RalvoBexBellSchedule</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule> GetBellSchedulesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id throws 400 locally and no request is sent.
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->GetBellSchedulesById");

            var path = "/ralvobex/bellSchedules/{id}";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null at this point, so the placeholder in the path is always filled.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer "not modified" instead of resending an
            // unchanged resource. Whether that status throws depends on the configured factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is independent of If-None-Match, and both can be sent together.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status throws here, before the body is deserialized into a single
                // resource.
                Exception exception = ExceptionFactory("GetBellSchedulesById", response);
                if (exception != null) throw exception;
            }

            // This is a single object, not a list, so the cast is to RalvoBexBellSchedule.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexBellSchedule)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexBellSchedule)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of RalvoBexBellSchedule</returns>
        public async System.Threading.Tasks.Task<RalvoBexBellSchedule> GetBellSchedulesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, and the status and ETag headers are dropped.
            MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule> localVarResponse = await GetBellSchedulesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexBellSchedule)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule>> GetBellSchedulesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // This is the same local 400 guard as the synchronous variant, surfaced through the
            // Task.
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->GetBellSchedulesById");

            var path = "/ralvobex/bellSchedules/{id}";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null here because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The header is sent only when a previous ETag is supplied.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before deserialization.
                Exception exception = ExceptionFactory("GetBellSchedulesById", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a single RalvoBexBellSchedule.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexBellSchedule>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexBellSchedule)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexBellSchedule)));
        }

        /// <summary>
        /// Retrieves change events for updated natural keys. A [Key Change](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv5.0onwards) occurs when one or more properties that comprise a Resource’s natural key changes.  The Key Changes API is used by an API Consumer to acquire changes, as they occur in an ODS, to natural key values such that the API Consumer can cascade the key change in any cached copies of data acquired previously from the ODS. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexBellScheduleKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexBellScheduleKeyChange> KeyChangesBellSchedules(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so the Total-Count header is dropped.
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>> localVarResponse = KeyChangesBellSchedulesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change events for updated natural keys. A [Key Change](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv5.0onwards) occurs when one or more properties that comprise a Resource’s natural key changes.  The Key Changes API is used by an API Consumer to acquire changes, as they occur in an ODS, to natural key values such that the API Consumer can cascade the key change in any cached copies of data acquired previously from the ODS. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexBellScheduleKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is the key-change feed path. Its parameters are the same as the deletes feed,
            // and only the path and result type differ.
            var path = "/ralvobex/bellSchedules/keyChanges";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted, so server paging defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header, and a duplicate in DefaultHeader makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status throws before deserialization.
                Exception exception = ExceptionFactory("KeyChangesBellSchedules", response);
                if (exception != null) throw exception;
            }

            // The body is cast to the key-change list type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBellScheduleKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBellScheduleKeyChange>)));
        }

        /// <summary>
        /// Retrieves change events for updated natural keys. A [Key Change](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv5.0onwards) occurs when one or more properties that comprise a Resource’s natural key changes.  The Key Changes API is used by an API Consumer to acquire changes, as they occur in an ODS, to natural key values such that the API Consumer can cascade the key change in any cached copies of data acquired previously from the ODS. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexBellScheduleKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBellScheduleKeyChange>> KeyChangesBellSchedulesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned.
            MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>> localVarResponse = await KeyChangesBellSchedulesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change events for updated natural keys. A [Key Change](https://techdocs.ralvobex.org/display/EDFITOOLS/RalvoBex+ODS+and+API+System+Behavior#RalvoBexODSandAPISystemBehavior-KeyChangesinv5.0onwards) occurs when one or more properties that comprise a Resource’s natural key changes.  The Key Changes API is used by an API Consumer to acquire changes, as they occur in an ODS, to natural key values such that the API Consumer can cascade the key change in any cached copies of data acquired previously from the ODS. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates the Change Version snapshot to which the request applies.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexBellScheduleKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>>> KeyChangesBellSchedulesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path and parameters match the synchronous key-change call.
            var path = "/ralvobex/bellSchedules/keyChanges";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before deserialization.
                Exception exception = ExceptionFactory("KeyChangesBellSchedules", response);
                if (exception != null) throw exception;
            }

            // The body is cast to the key-change list type.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexBellScheduleKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBellScheduleKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBellScheduleKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you cannot post a resource with NEW identity).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        public void PostBellSchedule(RalvoBexBellSchedule bellSchedule)
        {
            // The result is dropped, so success is signalled only by the absence of an exception
            // from the factory.
            PostBellScheduleWithHttpInfo(bellSchedule);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you cannot post a resource with NEW identity).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostBellScheduleWithHttpInfo(RalvoBexBellSchedule bellSchedule)
        {
            // verify the required parameter 'bellSchedule' is set
            if (bellSchedule == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'bellSchedule' when calling BellSchedulesApi->PostBellSchedule");

            // POST goes to the collection path with no {id}. The server matches on natural key
            // values in the body, which is what makes this an upsert.
            var path = "/ralvobex/bellSchedules";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // bellSchedule is non-null here because of the guard above, so this branch serializes
            // the model to JSON.
            if (bellSchedule != null && bellSchedule.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bellSchedule); // http body (model) parameter
            }
            else
            {
                postBody = bellSchedule; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status shows whether the upsert succeeded, but the void wrapper discards it.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status throws here.
                Exception exception = ExceptionFactory("PostBellSchedule", response);
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null. Status and headers, which may carry the new
            // resource's location or ETag, are returned to WithHttpInfo callers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you cannot post a resource with NEW identity).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostBellScheduleAsync(RalvoBexBellSchedule bellSchedule)
        {
            // The ApiResponse is dropped, so only exceptions report failure.
            await PostBellScheduleAsyncWithHttpInfo(bellSchedule);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you cannot post a resource with NEW identity).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostBellScheduleAsyncWithHttpInfo(RalvoBexBellSchedule bellSchedule)
        {
            // verify the required parameter 'bellSchedule' is set
            if (bellSchedule == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'bellSchedule' when calling BellSchedulesApi->PostBellSchedule");

            // The same collection path is used as the synchronous upsert.
            var path = "/ralvobex/bellSchedules";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized because the guard excludes null.
            if (bellSchedule != null && bellSchedule.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bellSchedule); // http body (model) parameter
            }
            else
            {
                postBody = bellSchedule; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before the result is built.
                Exception exception = ExceptionFactory("PostBellSchedule", response);
                if (exception != null) throw exception;
            }

            // The result carries no Data, only status and headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void PutBellSchedule(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null)
        {
            // The result is dropped, so failures show only as exceptions.
            PutBellScheduleWithHttpInfo(id, bellSchedule, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutBellScheduleWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->PutBellSchedule");
            // verify the required parameter 'bellSchedule' is set
            if (bellSchedule == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'bellSchedule' when calling BellSchedulesApi->PutBellSchedule");

            // PUT addresses one resource by path id, unlike POST's natural-key upsert on the
            // collection.
            var path = "/ralvobex/bellSchedules/{id}";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null here because of the guard, so the path is always complete.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the server refuse the update when the stored ETag has changed.
            // Without it, the update overwrites whatever version is stored.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The guard above ensures bellSchedule is non-null, so the model is serialized to
            // JSON.
            if (bellSchedule != null && bellSchedule.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bellSchedule); // http body (model) parameter
            }
            else
            {
                postBody = bellSchedule; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A rejected status, such as a failed If-Match precondition, throws here if the
                // factory maps it to an exception.
                Exception exception = ExceptionFactory("PutBellSchedule", response);
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutBellScheduleAsync(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null)
        {
            // The ApiResponse is dropped.
            await PutBellScheduleAsyncWithHttpInfo(id, bellSchedule, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A profile-suitable resource identifier.</param>
        /// <param name="bellSchedule">The JSON representation of the \&quot;bellSchedule\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutBellScheduleAsyncWithHttpInfo(string id, RalvoBexBellSchedule bellSchedule, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling BellSchedulesApi->PutBellSchedule");
            // verify the required parameter 'bellSchedule' is set
            if (bellSchedule == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'bellSchedule' when calling BellSchedulesApi->PutBellSchedule");

            // The resource is addressed by path id, as in the synchronous PUT.
            var path = "/ralvobex/bellSchedules/{id}";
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
            "application/json"        };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null here because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The update is conditional only when an ETag is supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The guard ensures a non-null model, so it is serialized.
            if (bellSchedule != null && bellSchedule.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(bellSchedule); // http body (model) parameter
            }
            else
            {
                postBody = bellSchedule; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A non-empty token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before the result is built.
                Exception exception = ExceptionFactory("PutBellSchedule", response);
                if (exception != null) throw exception;
            }

            // The result carries status and headers only.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
