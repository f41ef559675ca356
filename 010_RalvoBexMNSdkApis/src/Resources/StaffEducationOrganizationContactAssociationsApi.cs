using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StaffEducationOrganizationContactAssociationsApi : IStaffEducationOrganizationContactAssociationsApi, IApiAccessor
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
            // The value comes from the live RestClient, not from a field on this class. Replacing
            // Configuration.ApiClient changes what this returns.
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
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Each call site invokes the factory once and uses the single exception it
                // returns. A multicast delegate would run every handler but keep only the last
                // result, so the getter refuses one outright.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The throw happens on read, not on assignment. A combined delegate can be
                    // stored without error, and the next API call then fails here before its
                    // response is handled.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Setting null is allowed. Every call then skips the exception check and returns
            // whatever status and body came back, including error responses.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// The initial handler returns null for every response, so no call would throw. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so this default only
        /// holds if a caller sets the property back to it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) =>
        {
            return null;
        };

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The result is a read-only view over the live default headers, not a snapshot. Later
            // AddDefaultHeader calls show through it, and writing to it throws.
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
            // This writes into the Configuration, which may be the shared default, so the header
            // is sent by every API object that uses it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath"></param>
        /// <value>An instance of the Configuration</value>
        /// <returns></returns>
        public StaffEducationOrganizationContactAssociationsApi(String basePath)
        {
            // A new Configuration is created for this instance only. Headers or tokens added to it
            // do not affect other API objects.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffEducationOrganizationContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StaffEducationOrganizationContactAssociationsApi(Configuration configuration = null)
        {
            // Without an argument, the instance shares Configuration.Default with every other API
            // object built the same way. Changing its token or default headers affects all of
            // them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This overwrites any handler the shared configuration may imply. A custom factory has
            // to be set on this property after construction.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null)
        {
             // The response metadata is discarded. A failure surfaces only as an exception from
             // the configured factory, or not at all if the factory is null.
             DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The {id} token is filled from pathParams by the ApiClient, so the key added below
            // must be exactly "id".
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a fresh dictionary. Per-call headers such as
            // If-Match and Authorization therefore never leak back into the Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Only JSON is offered. The chosen type goes to CallApi even though a DELETE carries
            // no body here.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add, not the indexer, is used here. If the default headers already hold an "Accept"
            // entry with the same key, Dictionary.Add throws ArgumentException before any request
            // is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null test repeats the guard above and is always true at this point.
            // ParameterToString produces the text placed into the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is sent only when a value is given, so a null ifMatch makes the
            // delete unconditional on the client side. A default header named "If-Match" would
            // make this Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // The indexer is used, so a bearer token replaces any Authorization entry from
                    // the default headers. A null or empty AccessToken leaves that default entry,
                    // or no Authorization header at all.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the factory runs so that it is available for the returned
            // ApiResponse. A transport failure with no HTTP reply typically shows up as status 0.
            int statusCode = (int) response.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its exception per call. It
                // must match the public method name, not the WithHttpInfo variant.
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                // When the factory returns null the response is treated as success, whatever its
                // status code.
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys. If the response repeats a header name,
            // ToDictionary throws ArgumentException. The body is never read for a delete, so Data
            // is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null)
        {
             // This awaits the full call, so factory exceptions surface from this task rather than
             // being lost.
             await DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->DeleteStaffEducationOrganizationContactAssociationById");

            // The same path template as the synchronous delete. The two must stay in step.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call, as in the synchronous version, so concurrent async
            // calls do not share a header dictionary.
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
            // A duplicate "Accept" key in the default headers makes this throw.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is always non-null here because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A default header named "If-Match" would collide with this Add.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // The token is read at call time, so a token refreshed on the Configuration
                    // between calls takes effect on the next request.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read after the await. For a request that never reached the server it
            // may be 0.
            int statusCode = (int) response.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name matches the synchronous delete, so one factory handles both the same
                // way.
                Exception exception = ExceptionFactory("DeleteStaffEducationOrganizationContactAssociationById", response);
                // A null result means the call is treated as successful, even for a 4xx or 5xx
                // status.
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw here. Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> DeletesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned. Paging headers such as Total-Count are
             // available only through the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> localVarResponse = DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> > DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed sub-path under the resource. It takes no path parameters.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers, so the Snapshot-Identifier added below stays
            // local to this request.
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
            // This throws if the default headers already contain "Accept".
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is sent only when it has a value. Zero and false are still sent, so
            // offset=0 or totalCount=false appear in the query, while null leaves the choice to
            // the server.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently. The client does no
            // check that the minimum is not above the maximum.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is sent explicitly, which per the parameter docs suppresses the
            // Total-Count header. Null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot goes in a header, not the query. A default header of the same name
            // would make this Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // The indexer overrides any default Authorization entry. An empty token sends
                    // no bearer header.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // The status is captured before the factory check and returned with the data.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies the deletes call.
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory has passed the response. Duplicate
            // response header names make ToDictionary throw before the body is read.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The awaited call's exceptions propagate from this task. Only Data is returned, so
             // headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> localVarResponse = await DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This must stay the same as the synchronous path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy, so concurrent requests do not share state.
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
            // A duplicate "Accept" key in the default headers throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null parameters are omitted. Zero and false values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly and null is omitted.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot is sent as a header. A duplicate default header name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // A bearer token is set only when AccessToken is non-empty.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read after the await, this status code is returned alongside the data.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous variant.
                Exception exception = ExceptionFactory("DeletesStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Use the WithHttpInfo form to read Total-Count.
             ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> localVarResponse = GetStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStaffEducationOrganizationContactAssociation> > GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection root. The same path is used by POST for create-or-update.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" in the default headers throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every filter is optional and added only when non-null. An empty string is not null,
            // so it is still sent, as an empty value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The property filters follow the paging and change-version parameters. Their order in
            // the query list follows the order of these lines.
            if (contactTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            // Here id is an ordinary optional query filter, unlike the by-id calls, where it is a
            // required path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot goes in a header. A duplicate default header throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // A bearer token is added only when one is configured.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name identifies the collection query to the factory.
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary. The body is cast to the
            // list type requested from Deserialize.
            return new ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Paging headers are dropped.
             ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> localVarResponse = await GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, contactTitle, educationOrganizationId, staffUniqueId, contactTypeDescriptor, electronicMailAddress, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactTitle"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="contactTypeDescriptor"> (optional)</param>
        /// <param name="electronicMailAddress"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffEducationOrganizationContactAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null)
        {

            // Must match the synchronous collection path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null values are omitted. Zero, false and empty strings are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (contactTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTitle", contactTitle)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (contactTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactTypeDescriptor", contactTypeDescriptor)); // query parameter
            if (electronicMailAddress != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailAddress", electronicMailAddress)); // query parameter
            // An optional query filter, not a path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Sent as a header. A duplicate default header throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // A bearer token is added only when AccessToken is non-empty.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read after the await.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous query.
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary.
            return new ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffEducationOrganizationContactAssociation>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexStaffEducationOrganizationContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the entity is returned. An ETag in the response headers is available only
             // through the WithHttpInfo form.
             ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> localVarResponse = GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public ApiResponse< RalvoBexStaffEducationOrganizationContactAssociation > GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // {id} is filled from the "id" path parameter below.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy, so If-None-Match stays local to this request.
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
            // A duplicate "Accept" in the defaults throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always non-null at this point because of the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. A default header of the same name would make
            // this Add throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is optional. A duplicate name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // A bearer token is added only when one is configured.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read for the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name identifies the by-id read to the factory.
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialization runs after the factory check. A response the factory lets through
            // with no usable body leaves Data to whatever Deserialize yields. Duplicate response
            // header names make ToDictionary throw.
            return new ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffEducationOrganizationContactAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of RalvoBexStaffEducationOrganizationContactAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the entity is returned. Headers are dropped.
             ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> localVarResponse = await GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffEducationOrganizationContactAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->GetStaffEducationOrganizationContactAssociationsById");

            // Must match the synchronous by-id path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Non-null because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional header. A duplicate name throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional snapshot header. A duplicate name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // Added only with a non-empty token.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read after the await.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous by-id read.
                Exception exception = ExceptionFactory("GetStaffEducationOrganizationContactAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary.
            return new ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffEducationOrganizationContactAssociation) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexStaffEducationOrganizationContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves change version key change events.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> KeyChangesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> localVarResponse = KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key change events. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> > KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed key-changes sub-path with no path parameters.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null values are omitted. Zero and false are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header. A duplicate name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // Added only with a non-empty token.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name identifies the key-changes call to the factory.
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version key change events.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned.
             ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> localVarResponse = await KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key change events. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimums based on a snapshot value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximums based on a snapshot value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier value for the snapshot to use. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>> KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Must match the synchronous key-changes path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null values are omitted. Zero and false are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header. A duplicate name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
                        // authentication (oauth) required
                                        // oauth required
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // Added only with a non-empty token.
                    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
                }
                            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                 pathParams, httpContentType);

            // Read after the await.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStaffEducationOrganizationContactAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // Duplicate response header names throw from ToDictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // The response is discarded, so a Location or ETag returned by the server is
             // unavailable here. Use the WithHttpInfo form to read them.
             PostStaffEducationOrganizationContactAssociationWithHttpInfo(staffEducationOrganizationContactAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // POST to the collection root. Per the summary, the server decides between create and
            // update from the natural key in the body.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" in the defaults throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Any model instance is serialized with the ApiClient serializer. The raw-bytes path
             // applies only to values whose runtime type is byte[].
             if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth) required
                        // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overrides a default Authorization entry. There is no bearer header
                // when the token is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read for the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name identifies the create-or-update call to the factory.
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Response headers are kept, but the body is not read, so Data is always null.
            // Duplicate header names throw from ToDictionary.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
             // This awaits the call so that factory exceptions surface from the task.
             await PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(staffEducationOrganizationContactAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation)
        {
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PostStaffEducationOrganizationContactAssociation");

            // Must match the synchronous POST path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Models are serialized. Only a byte[] runtime type would be sent as-is.
             if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth) required
                        // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added only with a non-empty token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous POST.
                Exception exception = ExceptionFactory("PostStaffEducationOrganizationContactAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null. Duplicate response header names throw from ToDictionary.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // The response is discarded. Failures appear only through the exception factory.
             PutStaffEducationOrganizationContactAssociationWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // PUT addresses the resource by its id in the path, unlike POST, which relies on the
            // body's natural key.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy, so If-Match stays local to this request.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Non-null because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the update carries no client-side
            // concurrency condition. A duplicate default header throws.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // Models are serialized. Only a byte[] runtime type is sent unchanged.
             if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth) required
                        // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added only with a non-empty token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read for the returned ApiResponse.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The name identifies the update call to the factory.
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null. Duplicate response header names throw from ToDictionary.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
             // This awaits the call so that exceptions propagate from the task.
             await PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(id, staffEducationOrganizationContactAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationContactAssociation">The JSON representation of the \&quot;EducationOrganizationStaffContactPersonAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");
            
            // verify the required parameter 'staffEducationOrganizationContactAssociation' is set
            if (staffEducationOrganizationContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffEducationOrganizationContactAssociation' when calling StaffEducationOrganizationContactAssociationsApi->PutStaffEducationOrganizationContactAssociation");

            // Must match the synchronous PUT path.
            var path_ = "/ralvobex/staffEducationOrganizationContactAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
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
            // A duplicate "Accept" throws here.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Non-null because of the guard above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional concurrency header. A duplicate default header name throws.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // Models are serialized. Only a byte[] runtime type is sent unchanged.
             if (staffEducationOrganizationContactAssociation != null && staffEducationOrganizationContactAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffEducationOrganizationContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffEducationOrganizationContactAssociation; // byte array
            }

            // authentication (oauth) required
                        // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added only with a non-empty token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await.
            int localVarStatusCode = (int) localVarResponse.StatusCode;

            // Exit early if ExceptionFactory returns an exception.
            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous PUT.
                Exception exception = ExceptionFactory("PutStaffEducationOrganizationContactAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is always null. Duplicate response header names throw from ToDictionary.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
