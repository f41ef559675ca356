using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public  class CountryDescriptorsApi : ICountryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read back from the RestSharp client, so it reflects whatever base
            // URL the ApiClient in the current Configuration holds, not a value stored on this
            // class.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryDescriptorsApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        /// <returns></returns>
        public CountryDescriptorsApi(String basePath)
        {
            // This builds a private Configuration, so changes made here stay separate from
            // Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
         }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CountryDescriptorsApi(Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default instance, so
            // header, token or base-path changes made through this client also affect every other
            // client built on the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // set default exception factory

        ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Sets the configuration.
        /// </summary>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
            {
                get {
                    // A multicast delegate would run every handler but return only the last one's
                    // exception, so earlier handlers' results would be silently dropped; the
                    // getter refuses that case instead of returning it.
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
        /// This default returns null for every response, which means "no exception", so a bare
        /// instance never throws on status; both constructors replace it with the configured
        /// default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        
                           
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader() {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so later
            // AddDefaultHeader calls show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
                           
        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value) {
            // This writes to the Configuration, so the header reaches every client sharing that
            // Configuration, not just this one.
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <summary>
        /// Deletes a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns></returns>
        public void DeleteCountryDescriptorById (string id, string ifMatch = null)
        {
             // The response wrapper is discarded; failures still surface because the WithHttpInfo
             // call throws through ExceptionFactory.
             DeleteCountryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCountryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->DeleteCountryDescriptorById");

            // The {id} placeholder is filled from pathParams by the ApiClient; the key "id" added
            // below must match this name exactly.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // The defaults are copied into a new dictionary so headers added for this one call
            // never leak into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // With only JSON offered, the selected content type is JSON whatever the ApiClient's
            // selection rule is.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws ArgumentException if DefaultHeader already holds an "Accept" key, so
            // default headers must not include Accept, If-Match or Snapshot-Identifier for calls
            // that add them.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null test always passes here because a null id already threw above; it only
            // guards the shared pattern.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the ETag from an earlier read so the server can refuse the delete
            // when the resource has changed since.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so a token here overwrites any
                // Authorization entry from DefaultHeader; an empty or null token sends no
                // Authorization header at all.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the factory runs so it is available for the returned
            // wrapper on success.
            int statusCode = (int) response.StatusCode;
            // Setting ExceptionFactory to null disables all status checking, and error responses
            // are then returned as ordinary results.
            if (ExceptionFactory != null)
            { 
                // The name passed is the operation name, not this method's name, so sync and async
                // variants report failures under the same label.
                Exception exception = ExceptionFactory("DeleteCountryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Delete returns no body, so Data is always null and only the status and headers carry
            // information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Deletes a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCountryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Async counterpart of the delete; the wrapper is awaited and discarded, and
             // exceptions propagate from the await.
             await DeleteCountryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCountryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->DeleteCountryDescriptorById");

            // Same path template as the synchronous delete; the two must stay in step.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Copy of the defaults so the Accept, If-Match and Authorization entries below stay
            // local to this call.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only JSON is offered, so a null result here leaves the Accept header out rather than
            // sending an empty value.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken because of the null check above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same concurrency header as the synchronous delete.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any Authorization from DefaultHeader; no header when the token is
                // null or empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status is read before the factory so the success path can return it.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same operation label as the sync variant, so one factory can treat both alike.
                Exception exception = ExceptionFactory("DeleteCountryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // No body on delete, so Data stays null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Retrieves deleted CountryDescriptor resources based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCountryDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCountryDescriptorDelete> DeletesCountryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; use the WithHttpInfo variant to read the Total-Count header.
             ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorDelete>> localVarResponse = DeletesCountryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data is whatever Deserialize produced and may be null when the body is empty.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted CountryDescriptor resources based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCountryDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCountryDescriptorDelete> > DeletesCountryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This path has no placeholders, so pathParams stays empty.
            var path_ = "/ralvobex/countryDescriptors/deletes";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Copy of the defaults so per-call headers do not change Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON is the only content type offered, although GET sends no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when the ApiClient selects a value.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is sent only when non-null, so leaving one out lets the server apply its
            // own default, e.g. offset 0 and limit 25. With offset 50 and limit 25 the page holds
            // items 51 to 75.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change window; a caller syncing
            // incrementally passes the last version it saw plus one as the minimum.
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // When true, the count arrives only in the Total-Count response header, so it is
            // visible only through the WithHttpInfo result's headers.
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A snapshot identifier moves the query from live data to the snapshot; without it the
            // results reflect the current state of the data.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization; none is sent when it is empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured for the returned wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Operation label shared with the async variant.
                Exception exception = ExceptionFactory("DeletesCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Response headers are kept here so callers can read Total-Count.
            return new ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCountryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCountryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted CountryDescriptor resources based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCountryDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCountryDescriptorDelete>> DeletesCountryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the full response and returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorDelete>> localVarResponse = await DeletesCountryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted CountryDescriptor resources based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCountryDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorDelete>>> DeletesCountryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same path as the synchronous deletes call.
            var path_ = "/ralvobex/countryDescriptors/deletes";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type is fixed to JSON.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is only set when a value is selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Unset paging and version filters are left off the query so the server defaults
            // apply.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is a header, not a query parameter, unlike the other filters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status code for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync deletes call.
                Exception exception = ExceptionFactory("DeletesCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers keep Total-Count available to the caller.
            return new ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCountryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCountryDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific CountryDescriptor resources based on the identified query parameter values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="countryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>List&lt;RalvoBexCountryDescriptor&gt;</returns>
        public List<RalvoBexCountryDescriptor> GetCountryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned; headers such as Total-Count are dropped.
             ApiResponse<List<RalvoBexCountryDescriptor>> localVarResponse = GetCountryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, countryDescriptorId, snapshotIdentifier);
             // May be null when the response body is empty.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific CountryDescriptor resources based on the identified query parameter values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="countryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCountryDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexCountryDescriptor> > GetCountryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Collection path; the single-item read uses the {id} form instead.
            var path_ = "/ralvobex/countryDescriptors";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Per-call copy so added headers stay local.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging values are sent only when given; with neither set, the server uses offset 0
            // and limit 25 as documented above.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // countryDescriptorId is sent as a query filter, unlike the resource id, which goes in
            // the path of the by-id call.
            if (countryDescriptorId != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "countryDescriptorId", countryDescriptorId)); // query parameter
            // Reads the snapshot instead of live data when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization; omitted for an empty token.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Label shared with the async list call.
                Exception exception = ExceptionFactory("GetCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a JSON array of descriptors.
            return new ApiResponse<List<RalvoBexCountryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCountryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCountryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific CountryDescriptor resources based on the identified query parameter values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="countryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCountryDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCountryDescriptor>> GetCountryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list.
             ApiResponse<List<RalvoBexCountryDescriptor>> localVarResponse = await GetCountryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, countryDescriptorId, snapshotIdentifier);
             // May be null for an empty body.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific CountryDescriptor resources based on the identified query parameter values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="countryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCountryDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCountryDescriptor>>> GetCountryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Same collection path as the synchronous list call.
            var path_ = "/ralvobex/countryDescriptors";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters are appended in a fixed order but only when non-null.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Query filter on the descriptor's integer id.
            if (countryDescriptorId != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "countryDescriptorId", countryDescriptorId)); // query parameter
            // Header, not query parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync list.
                Exception exception = ExceptionFactory("GetCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of descriptors.
            return new ApiResponse<List<RalvoBexCountryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCountryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCountryDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>RalvoBexCountryDescriptor</returns>
        public RalvoBexCountryDescriptor GetCountryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the resource is returned, so the ETag needed for later If-Match calls is lost;
             // use the WithHttpInfo variant to keep the headers.
             ApiResponse<RalvoBexCountryDescriptor> localVarResponse = GetCountryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // May be null when the server sends no body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCountryDescriptor</returns>
        public ApiResponse< RalvoBexCountryDescriptor > GetCountryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->GetCountryDescriptorsById");

            // {id} is filled from pathParams below.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null check above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match sends the ETag from an earlier read so the server can skip resending
            // an unchanged resource.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Reads the resource as it stood in the snapshot when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Label shared with the async by-id read.
                Exception exception = ExceptionFactory("GetCountryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Headers, including the ETag, are kept alongside the deserialized resource.
            return new ApiResponse<RalvoBexCountryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCountryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCountryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of RalvoBexCountryDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCountryDescriptor> GetCountryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only the resource.
             ApiResponse<RalvoBexCountryDescriptor> localVarResponse = await GetCountryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // May be null for an empty body.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCountryDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCountryDescriptor>> GetCountryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->GetCountryDescriptorsById");

            // Same template as the synchronous by-id read.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null check.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional read header, as in the sync variant.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot read when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync by-id read.
                Exception exception = ExceptionFactory("GetCountryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Keeps the ETag header with the result.
            return new ApiResponse<RalvoBexCountryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCountryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCountryDescriptor)));
            
        }

        /// <summary>
        /// Retrieves change events for updated CountryDescriptor Ids based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCountryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCountryDescriptorKeyChange> KeyChangesCountryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned; headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>> localVarResponse = KeyChangesCountryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null for an empty body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change events for updated CountryDescriptor Ids based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCountryDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCountryDescriptorKeyChange> > KeyChangesCountryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Key-change feed path; it takes the same paging and version filters as the deletes
            // feed.
            var path_ = "/ralvobex/countryDescriptors/keyChanges";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Unset values are omitted so server defaults apply; the version window works as in
            // the deletes call.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot read when set.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Label shared with the async key-change call.
                Exception exception = ExceptionFactory("KeyChangesCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers kept for Total-Count.
            return new ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCountryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCountryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change events for updated CountryDescriptor Ids based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCountryDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>> KeyChangesCountryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>> localVarResponse = await KeyChangesCountryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // May be null for an empty body.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change events for updated CountryDescriptor Ids based on change version stamps.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">If set, this indicates that the query should be made over the snapshot taken at the indicated time.  If not set, then the query will be made over the live data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCountryDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>>> KeyChangesCountryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Same path as the synchronous key-change call.
            var path_ = "/ralvobex/countryDescriptors/keyChanges";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON only.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Optional filters, each added only when non-null.
            if (offset != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsEx.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync key-change call.
                Exception exception = ExceptionFactory("KeyChangesCountryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change entries.
            return new ApiResponse<List<TrackedChangesRalvoBexCountryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCountryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCountryDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Posts a CountryDescriptor resource based on the CountryDescriptor schema.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; item to be added.</param>
        /// <returns></returns>
        public void PostCountryDescriptor (RalvoBexCountryDescriptor countryDescriptor)
        {
             // The wrapper is discarded; failures surface as exceptions from the factory.
             PostCountryDescriptorWithHttpInfo(countryDescriptor);
        }

        /// <summary>
        /// Posts a CountryDescriptor resource based on the CountryDescriptor schema.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; item to be added.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostCountryDescriptorWithHttpInfo (RalvoBexCountryDescriptor countryDescriptor)
        {
            // verify the required parameter 'countryDescriptor' is set
            if (countryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'countryDescriptor' when calling CountryDescriptorsApi->PostCountryDescriptor");

            // Create goes to the collection path; no id is sent.
            var path_ = "/ralvobex/countryDescriptors";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON is the body's content type.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            if (countryDescriptor != null && countryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON before sending, so the body matches the JSON
                // content type chosen above.
                postBody = Configuration.ApiClient.Serialize(countryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = countryDescriptor; // byte array
            }

            // The body is built before the call; the request is sent with whatever postBody holds
            // at this point.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Label shared with the async create.
                Exception exception = ExceptionFactory("PostCountryDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is null; any location of the new resource is only in
            // the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Posts a CountryDescriptor resource based on the CountryDescriptor schema.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; item to be added.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCountryDescriptorAsync (RalvoBexCountryDescriptor countryDescriptor)
        {
             // Awaits the create and discards the wrapper.
             await PostCountryDescriptorAsyncWithHttpInfo(countryDescriptor);

        }

        /// <summary>
        /// Posts a CountryDescriptor resource based on the CountryDescriptor schema.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; item to be added.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCountryDescriptorAsyncWithHttpInfo (RalvoBexCountryDescriptor countryDescriptor)
        {
            // verify the required parameter 'countryDescriptor' is set
            if (countryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'countryDescriptor' when calling CountryDescriptorsApi->PostCountryDescriptor");

            // Same collection path as the synchronous create.
            var path_ = "/ralvobex/countryDescriptors";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            if (countryDescriptor != null && countryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON for the body.
                postBody = Configuration.ApiClient.Serialize(countryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = countryDescriptor; // byte array
            }

            // Sent with the body built above.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync create.
                Exception exception = ExceptionFactory("PostCountryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers return.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Puts a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to update.</param>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; value to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns></returns>
        public void PutCountryDescriptor (string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null)
        {
             // The wrapper is discarded; failures throw.
             PutCountryDescriptorWithHttpInfo(id, countryDescriptor, ifMatch);
        }

        /// <summary>
        /// Puts a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to update.</param>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; value to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutCountryDescriptorWithHttpInfo (string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->PutCountryDescriptor");
            // verify the required parameter 'countryDescriptor' is set
            if (countryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'countryDescriptor' when calling CountryDescriptorsApi->PutCountryDescriptor");

            // The update targets one resource via {id}.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();

            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null checks above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the ETag from an earlier read, so a stale
            // copy is not written over newer data.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            if (countryDescriptor != null && countryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON for the body.
                postBody = Configuration.ApiClient.Serialize(countryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = countryDescriptor; // byte array
            }

            // Sent with the body built above.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Label shared with the async update.
                Exception exception = ExceptionFactory("PutCountryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; the new ETag, if any, is in the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Puts a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to update.</param>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; value to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCountryDescriptorAsync (string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null)
        {
             // Awaits the update and discards the wrapper.
             await PutCountryDescriptorAsyncWithHttpInfo(id, countryDescriptor, ifMatch);

        }

        /// <summary>
        /// Puts a CountryDescriptor resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptor resource to update.</param>
        /// <param name="countryDescriptor">The JSON representation of the \&quot;resource\&quot; value to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCountryDescriptorAsyncWithHttpInfo (string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CountryDescriptorsApi->PutCountryDescriptor");
            // verify the required parameter 'countryDescriptor' is set
            if (countryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'countryDescriptor' when calling CountryDescriptorsApi->PutCountryDescriptor");

            // Same template as the synchronous update.
            var path_ = "/ralvobex/countryDescriptors/{id}";

            // query params
            var pathParams = new Dictionary<String, String>();
            var queryParamsEx = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept only when selected.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Always taken after the null checks.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional update header, as in the sync variant.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Bearer token when present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            if (countryDescriptor != null && countryDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON for the body.
                postBody = Configuration.ApiClient.Serialize(countryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = countryDescriptor; // byte array
            }

            // Sent with the body built above.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParamsEx, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status for the wrapper.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            { 
                // Same label as the sync update.
                Exception exception = ExceptionFactory("PutCountryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
