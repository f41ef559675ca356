namespace MelbeLix.Sdk.Api.Descriptors
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Mime;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Descriptors;

    public partial class CitizenshipStatusDescriptorsApi : ICitizenshipStatusDescriptorsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// The constructors always replace this no-op factory, which builds no exception. It only
        /// applies if something reads the field before a constructor has set it.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public CitizenshipStatusDescriptorsApi(String basePath)
        {
            // Only BasePath is set here. All other settings are the Configuration defaults.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// A null configuration falls back to the process-wide Configuration.Default. Every
        /// instance built that way shares its headers and access token.
        /// </summary>
        public CitizenshipStatusDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        
        public String GetBasePath()
        {
            // This reads the URL the RestClient actually uses, not the BasePath string given to
            // the constructor.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate returns only the last handler's result, so an
                // exception built by an earlier handler would be lost. Reading the property
                // therefore throws whenever more than one handler is attached.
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
            // The returned wrapper is read-only, but it reflects later changes to
            // Configuration.DefaultHeader because it wraps the same dictionary.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Response (inline)</returns>
        public ApiResponse<Object> DeleteCitizenshipStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->DeleteCitizenshipStatusDescriptorById");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // This uses Dictionary.Add, so it throws ArgumentException if the copied default
            // headers already hold an "Accept" key with the same casing.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                // The indexer is used rather than Add so that a bearer token overrides any
                // Authorization entry copied from the default headers. Add would throw on that
                // duplicate key. With a null or empty token, whatever the default headers hold is
                // sent unchanged.
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            // The status code is read before the exception factory runs. A response that never
            // reached the server casts to 0 here.
            int statusCode = (int)response.StatusCode;

            // Assigning null to ExceptionFactory skips all error mapping, and the call then
            // returns whatever status came back.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCitizenshipStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws on a repeated header name. A DELETE response body is never
            // deserialized, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task DeleteCitizenshipStatusDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The response is awaited only so that a failure surfaces as an exception. The status
             // and headers are discarded.
             await DeleteCitizenshipStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse (inline)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCitizenshipStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->DeleteCitizenshipStatusDescriptorById");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // This Add throws if the default headers already carry "Accept".
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token overrides any Authorization default header, as in the
                // synchronous delete.
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory matches the synchronous call, so both
                // paths map errors the same way.
                Exception exception = ExceptionFactory("DeleteCitizenshipStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A DELETE has no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. Note that deletes are retained for only 90 days, so older changes will not return results. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete> DeletesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // This returns only the deserialized list. Headers such as Total-Count are dropped;
             // use the WithHttpInfo variant to read them.
             ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> localVarResponse = DeletesCitizenshipStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. Note that deletes are retained for only 90 days, so older changes will not return results. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete> > DeletesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/deletes";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Snapshot choice travels as a "Use-Snapshot" header, not as a query value. When it is
            // null the header is absent and the server default applies.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                // The token overrides any Authorization default header.
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized even when totalCount was requested, because that count
            // arrives only in the headers dictionary.
            return new ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. Note that deletes are retained for only 90 days, so older changes will not return results. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> DeletesCitizenshipStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> localVarResponse = await DeletesCitizenshipStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. Note that deletes are retained for only 90 days, so older changes will not return results. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>>> DeletesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/deletes";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // This is sent as a header. Adding it after Accept means a default header named
            // "Use-Snapshot" would make this Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returned the requested list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates the token for the page of data that should be returned in the results. (optional)</param>
        /// <param name="pageSize">Indicates the page size of data that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>List&lt;RalvoBexCitizenshipStatusDescriptor&gt;</returns>
        public List<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so paging headers are not visible to the caller.
             ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> localVarResponse = GetCitizenshipStatusDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates the token for the page of data that should be returned in the results. (optional)</param>
        /// <param name="pageSize">Indicates the page size of data that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCitizenshipStatusDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexCitizenshipStatusDescriptor> > GetCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both offset/limit and pageToken/pageSize are forwarded as given. The client does not
            // check that only one paging style is used.
            if (pageToken != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates go through ParameterToKeyValuePairs, so their text format is whatever that
            // helper produces.
            if (effectiveBeginDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is named _namespace because namespace is a keyword, but the query
            // key must stay "namespace".
            if (_namespace != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The "Use-Snapshot" header is only sent when a value is given.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // A missing or empty body is passed to Deserialize as is. The result of that is
            // defined by ApiClient.
            return new ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCitizenshipStatusDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCitizenshipStatusDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates the token for the page of data that should be returned in the results. (optional)</param>
        /// <param name="pageSize">Indicates the page size of data that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCitizenshipStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> localVarResponse = await GetCitizenshipStatusDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">Indicates the token for the page of data that should be returned in the results. (optional)</param>
        /// <param name="pageSize">Indicates the page size of data that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to implement optional \&quot;parallel reads\&quot; (see implementation guidance). (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCitizenshipStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>> GetCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The query key drops the underscore, as in the synchronous version.
            if (_namespace != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The snapshot flag is a header, not a query value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCitizenshipStatusDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCitizenshipStatusDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifNoneMatch">Previously &#39;ETag&#39; header value, this header is used in conjunction with the &#39;If-None-Match&#39; header to fetch an uncompressed representation of the data as an optimization if data has changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>RalvoBexCitizenshipStatusDescriptor</returns>
        public RalvoBexCitizenshipStatusDescriptor GetCitizenshipStatusDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // The ETag header from the response is dropped here, so a caller that needs it for
             // If-None-Match or If-Match must use the WithHttpInfo variant.
             ApiResponse<RalvoBexCitizenshipStatusDescriptor> localVarResponse = GetCitizenshipStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifNoneMatch">Previously &#39;ETag&#39; header value, this header is used in conjunction with the &#39;If-None-Match&#39; header to fetch an uncompressed representation of the data as an optimization if data has changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCitizenshipStatusDescriptor</returns>
        public ApiResponse< RalvoBexCitizenshipStatusDescriptor > GetCitizenshipStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->GetCitizenshipStatusDescriptorsById");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // On a not-modified reply the body may be empty. What Deserialize returns then depends
            // on ApiClient.
            return new ApiResponse<RalvoBexCitizenshipStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCitizenshipStatusDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCitizenshipStatusDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifNoneMatch">Previously &#39;ETag&#39; header value, this header is used in conjunction with the &#39;If-None-Match&#39; header to fetch an uncompressed representation of the data as an optimization if data has changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of RalvoBexCitizenshipStatusDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexCitizenshipStatusDescriptor> localVarResponse = await GetCitizenshipStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="ifNoneMatch">Previously &#39;ETag&#39; header value, this header is used in conjunction with the &#39;If-None-Match&#39; header to fetch an uncompressed representation of the data as an optimization if data has changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCitizenshipStatusDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->GetCitizenshipStatusDescriptorsById");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // This Add follows If-None-Match; a duplicate default key for either header throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCitizenshipStatusDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCitizenshipStatusDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCitizenshipStatusDescriptor)));
            
        }

        /// <summary>
        /// Retrieves Partitions of the resources based on change Version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partiions being returned (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the uppder bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetCitizenshipStatusDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetCitizenshipStatusDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves Partitions of the resources based on change Version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partiions being returned (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the uppder bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetCitizenshipStatusDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/partitions";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (number != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The query key is "namespace" without the underscore.
            if (_namespace != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized into InlineResponse200, whose shape is defined elsewhere.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves Partitions of the resources based on change Version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partiions being returned (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the uppder bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetCitizenshipStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetCitizenshipStatusDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves Partitions of the resources based on change Version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partiions being returned (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the uppder bound on change version for the records returned. This is infomally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="codeValue">The value or abbreviation assigned to the descriptor. (optional)</param>
        /// <param name="description">A description associated with the citizenship status</param>
        /// <param name="effectiveBeginDate">The beginning date that the effective time period for the citizenship status is valid. (optional)</param>
        /// <param name="effectiveEndDate">The ending date that the effective time period for the citizenship status exists. (optional)</param>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status. (optional)</param>
        /// <param name="_namespace">An educational organization defined uniform resource locator (URL) that uniquely identifies the authority that provides the descriptor values. (optional)</param>
        /// <param name="shortDescription">The short description assigned to the descriptor. (optional)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available). Default Value is True. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCitizenshipStatusDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/partitions";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (number != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // This uses the same "namespace" key mapping as the synchronous partitions call.
            if (_namespace != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCitizenshipStatusDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves KeyChanges of the resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange> KeyChangesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> localVarResponse = KeyChangesCitizenshipStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves KeyChanges of the resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange> > KeyChangesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/keyChanges";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Snapshot choice is a header, only sent when a value is given.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast relies on Deserialize returning the requested list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves KeyChanges of the resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> KeyChangesCitizenshipStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> localVarResponse = await KeyChangesCitizenshipStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves KeyChanges of the resources based on change version.  The ChangeVersion values are monotonically increasing, but not sequential. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version for the records returned. This is informally referred to as the &#39;change cursor&#39;.  Most recommended usage is to size the window applied by this filter to limit features per request with all other parameters for this service other than Pagination are unspecified.  Example:  &#x60;offset&#x3D;0&amp;limit&#x3D;100&amp;minChangeVersion&#x3D;1234&amp;maxChangeVersion&#x3D;1334&gt;&#x60;  Note:  Only alphanumeric key fields are faithfully sorted via this query mechanism: int, long, string, and guid fields.  It&#39;s recommended to use natural keys instead of surrogate ones when doing client mirror state to avoid issues coping with change version sorting mismatch isssues. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to true)</param>
        /// <param name="useSnapshot">Indicates if retrieval should happen from a snapshot (if one is available).  Snapshot retrieval is beneficial when reading large quantities of data.  Only applies when change versions are provided. (optional, default to true)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>>> KeyChangesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {

            var path_ = "/ralvobex/citizenshipStatusDescriptors/keyChanges";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            // query parameter
            if (offset != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParamsList_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCitizenshipStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Create or update resources (by search on Descriptor Uri Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <returns>Response (inline)</returns>
        public ApiResponse<Object> PostCitizenshipStatusDescriptorWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor)
        {
            // verify the required parameter 'citizenshipStatusDescriptor' is set
            if (citizenshipStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'citizenshipStatusDescriptor' when calling CitizenshipStatusDescriptorsApi->PostCitizenshipStatusDescriptor");

            var path_ = "/ralvobex/citizenshipStatusDescriptors";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The required-argument check above has already rejected null, so in practice this
            // always serializes the model.
            if (citizenshipStatusDescriptor != null && citizenshipStatusDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to a JSON string here, with application/json as the
                // Content-Type selected above.
                postBody_ = this.Configuration.ApiClient.Serialize(citizenshipStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = citizenshipStatusDescriptor; // byte array
            }
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCitizenshipStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Create-or-update replies carry no body here, so Data is always null. Any resource
            // location or ETag is only in the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Create or update resources (by search on Descriptor Uri Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PostCitizenshipStatusDescriptorAsync (RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor)
        {
             // Status and headers are discarded; only failures surface, as exceptions.
             await PostCitizenshipStatusDescriptorAsyncWithHttpInfo(citizenshipStatusDescriptor);

        }

        /// <summary>
        /// Create or update resources (by search on Descriptor Uri Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <returns>Task of ApiResponse (inline)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCitizenshipStatusDescriptorAsyncWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor)
        {
            // verify the required parameter 'citizenshipStatusDescriptor' is set
            if (citizenshipStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'citizenshipStatusDescriptor' when calling CitizenshipStatusDescriptorsApi->PostCitizenshipStatusDescriptor");

            var path_ = "/ralvobex/citizenshipStatusDescriptors";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (citizenshipStatusDescriptor != null && citizenshipStatusDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON before the call; the earlier null check makes
                // this the only branch taken.
                postBody_ = this.Configuration.ApiClient.Serialize(citizenshipStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = citizenshipStatusDescriptor; // byte array
            }
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCitizenshipStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Create or update resource (by Descriptor Uri a Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Response (inline)</returns>
        public ApiResponse<Object> PutCitizenshipStatusDescriptorWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->PutCitizenshipStatusDescriptor");
            // verify the required parameter 'citizenshipStatusDescriptor' is set
            if (citizenshipStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'citizenshipStatusDescriptor' when calling CitizenshipStatusDescriptorsApi->PutCitizenshipStatusDescriptor");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (citizenshipStatusDescriptor != null && citizenshipStatusDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized the same way as for POST.
                postBody_ = this.Configuration.ApiClient.Serialize(citizenshipStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = citizenshipStatusDescriptor; // byte array
            }
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCitizenshipStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // PUT replies carry no body here, so Data is always null. A new ETag, if any, is in
            // the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Create or update resource (by Descriptor Uri a Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PutCitizenshipStatusDescriptorAsync (string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null)
        {
             // Only failures surface; the status and headers of the update are discarded.
             await PutCitizenshipStatusDescriptorAsyncWithHttpInfo(id, citizenshipStatusDescriptor, ifMatch);

        }

        /// <summary>
        /// Create or update resource (by Descriptor Uri a Constructed Natural Key).  Updates resource if candidate exists via Optimistic Concurrency Strategy.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the Descriptor for citizenship status.</param>
        /// <param name="citizenshipStatusDescriptor">The JSON representation of the \&quot;citizenshipStatusDescriptor\&quot; resource to be created or updated.  Overposting is silently prevented (will not throw exception) as all undefined serialized property names are simply treated as no-ops, even if the name only differs by case (which is ignored). Violation of a data integrity rule or binding error will result in a failure response, such as 400 (bad request).</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating stale data. (optional)</param>
        /// <returns>Task of ApiResponse (inline)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCitizenshipStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CitizenshipStatusDescriptorsApi->PutCitizenshipStatusDescriptor");
            // verify the required parameter 'citizenshipStatusDescriptor' is set
            if (citizenshipStatusDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'citizenshipStatusDescriptor' when calling CitizenshipStatusDescriptorsApi->PutCitizenshipStatusDescriptor");

            var path_ = "/ralvobex/citizenshipStatusDescriptors/{id}";
            
            // path and query params
            var pathParams_ = new Dictionary<String, String>();
            var queryParamsList_ = new List<KeyValuePair<String, String>>();
            
            
            // header params
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // path (url segment) params
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (citizenshipStatusDescriptor != null && citizenshipStatusDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON before the call.
                postBody_ = this.Configuration.ApiClient.Serialize(citizenshipStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody_ = citizenshipStatusDescriptor; // byte array
            }
            // authentication (bearerToken) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParamsList_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCitizenshipStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
    }
}
