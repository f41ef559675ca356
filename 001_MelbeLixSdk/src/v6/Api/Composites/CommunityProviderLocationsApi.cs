using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CommunityProviderLocationsApi : ICommunityProviderLocationsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The initial factory returns null for every response, so nothing is thrown. Both
        /// constructors replace it with the configuration's default factory.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityProviderLocationsApi"/>
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public CommunityProviderLocationsApi(String basePath)
        {
            // This builds a private Configuration, so the base path given here is not shared with
            // other API instances.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityProviderLocationsApi"/>
        /// </summary>
        /// <param name="configuration">The configuration to use; the default configuration when null.</param>
        public CommunityProviderLocationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default. Any change made
            // to it through this instance then affects every other client that uses the default.
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Returns the base path of the client configuration
        /// </summary>
        /// <returns>The base path</returns>
        public String GetBasePath()
        {
            // The path is read from the RestClient held by ApiClient, not from
            // Configuration.BasePath. It reflects whichever ApiClient is currently assigned.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Represents the base path of the client
        /// </summary>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed. If several handlers are combined with
                // +=, the getter throws on every call, because only one exception could be
                // returned.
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
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The caller gets a read-only view over the live default header dictionary. Later
            // changes through Configuration remain visible through it, but it cannot be edited.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header is stored on the configuration, so it is sent by every request that
            // copies DefaultHeader, including requests from other instances that share this
            // configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        public void DeleteCommunityProviderLocationById (string id, string ifMatch = null)
        {
             DeleteCommunityProviderLocationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCommunityProviderLocationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->DeleteCommunityProviderLocationById");

            // The "{id}" token is filled from the pathParams entry keyed "id". The placeholder and
            // the key must match exactly, or the literal token stays in the URL.
            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each request gets its own copy of the default headers, so the per-call headers added
            // below never change Configuration.DefaultHeader. Dictionary.Add throws
            // ArgumentException if a default header already uses the same name, such as "Accept".
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // This check is always true here because null id was rejected above. It keeps the same
            // pattern used for optional parameters.
            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match carries the ETag from an earlier read. The server can then refuse the
            // delete when the record has changed since that read.
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // The status code is captured before the exception factory runs, so the returned
            // ApiResponse reports exactly the code the factory inspected.
            int statusCode = (int) response.StatusCode;

            // A non-success status does not throw by itself. Only a non-null exception from the
            // factory stops the call, so with the factory set to null every response comes back as
            // an ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is what the factory sees. Keep it equal to the
                // public method name so that error messages and any name-based handling stay
                // consistent.
                Exception exception = ExceptionFactory("DeleteCommunityProviderLocationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, because
            // the keys must be unique.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCommunityProviderLocationByIdAsync (string id, string ifMatch = null)
        {
             // Only the completion is awaited. The status and headers are dropped, so use the
             // WithHttpInfo form to read them.
             await DeleteCommunityProviderLocationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCommunityProviderLocationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->DeleteCommunityProviderLocationById");

            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCommunityProviderLocationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Deleted Resource) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        public List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete> DeletesCommunityProviderLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> localVarResponse = DeletesCommunityProviderLocationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the body is returned. The Total-Count header requested through totalCount is
             // only reachable through DeletesCommunityProviderLocationsWithHttpInfo.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Deleted Resource) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> DeletesCommunityProviderLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed sub-route, so no path parameters are used. Deleted records are
            // listed as tracked-change entries rather than full models.
            var path = "/edfixcrdc/communityProviderLocations/deletes";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Each paging or filter value is sent only when it has a value, so an omitted argument
            // leaves the choice to the server's own default rather than sending an empty value.
            // For example, offset 0 is still sent, but null is not.
            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when given, so false and null are not the same. False is
            // sent explicitly, while null omits the parameter.
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a request header, not a query value, so it is not
            // part of the URL.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into the list type given here. The cast must name the same
            // type passed to Deserialize, or an InvalidCastException follows.
            return new ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>)));
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Deleted Resource) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> DeletesCommunityProviderLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>> localVarResponse = await DeletesCommunityProviderLocationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the deserialized list is returned. Headers such as Total-Count are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Deleted Resource) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>>> DeletesCommunityProviderLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/edfixcrdc/communityProviderLocations/deletes";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            // The deserialization type and the cast must stay in step, as in the blocking form.
            return new ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesEdfixcrdcCommunityProviderLocationDelete>)));
            
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="communityProviderLocationId">The identifier assigned to a location where services are provided.  (optional)</param>
        /// <param name="communityProviderId">The identifier assigned to a Community Provider.  Each student will be reported as served by a single Community Provider. (optional)</param>
        /// <param name="addressTypeDescriptor">The type of street address. For the CRDC, the preferred value is Physical.  (optional)</param>
        /// <param name="stateAbbreviationDescriptor">The two-letter abbreviation of the name of the state of the address.  (optional)</param>
        /// <param name="ageRangeDescription">The category that represents the range of ages served by a program. CRDC is collecting information on children who are 3 to 21 years old.  (optional)</param>
        /// <param name="apartmentRoomSuiteNumber">Apartment, room or suite number.  (optional)</param>
        /// <param name="buildingSiteNumber">The number or name of the building.  (optional)</param>
        /// <param name="capacity">The capacity of the building as documented in the lease.  (optional)</param>
        /// <param name="city">The city in which location operates.  (optional)</param>
        /// <param name="countyFIPSCode">The Federal Information Processing Standard (FIPS) county code consisting of a 2-digit FIPS state code and 3-digit county code.  Reference for F1P6 codes:  http://www.epa.gov/enviro/html/fii/fip6_entity.html  (optional)</param>
        /// <param name="id">A Globally Unique Identifier.  (optional)</param>
        /// <param name="nameOfCounty">The county name of the school location.  (optional)</param>
        /// <param name="oldestAgeAccepted">The age of the oldest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="postalCode">The five or nine-digit zip code or overseas address of the address (based on the country-specific postal system).  (optional)</param>
        /// <param name="specialNeedsProvidedIndicator">The indicator that the special needs population is provided by the CCDD.  (optional)</param>
        /// <param name="streetNumberName">The street number and name of the address.  (optional)</param>
        /// <param name="timeClose">The time that the location closes during a normal business day.  (optional)</param>
        /// <param name="timeOpen">The time that the location opens during a normal business day.  (optional)</param>
        /// <param name="youngestAgeAccepted">The age of the youngest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        public List<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, Boolean? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<EdfixcrdcCommunityProviderLocation>> localVarResponse = GetCommunityProviderLocationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, communityProviderLocationId, communityProviderId, addressTypeDescriptor, stateAbbreviationDescriptor, ageRangeDescription, apartmentRoomSuiteNumber, buildingSiteNumber, capacity, city, countyFIPSCode, id, nameOfCounty, oldestAgeAccepted, postalCode, specialNeedsProvidedIndicator, streetNumberName, timeClose, timeOpen, youngestAgeAccepted, snapshotIdentifier);
             // Only the deserialized list is returned. Use
             // GetCommunityProviderLocationsWithHttpInfo to read Total-Count or other headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="communityProviderLocationId">The identifier assigned to a location where services are provided.  (optional)</param>
        /// <param name="communityProviderId">The identifier assigned to a Community Provider.  Each student will be reported as served by a single Community Provider. (optional)</param>
        /// <param name="addressTypeDescriptor">The type of street address. For the CRDC, the preferred value is Physical.  (optional)</param>
        /// <param name="stateAbbreviationDescriptor">The two-letter abbreviation of the name of the state of the address.  (optional)</param>
        /// <param name="ageRangeDescription">The category that represents the range of ages served by a program. CRDC is collecting information on children who are 3 to 21 years old.  (optional)</param>
        /// <param name="apartmentRoomSuiteNumber">Apartment, room or suite number.  (optional)</param>
        /// <param name="buildingSiteNumber">The number or name of the building.  (optional)</param>
        /// <param name="capacity">The capacity of the building as documented in the lease.  (optional)</param>
        /// <param name="city">The city in which location operates.  (optional)</param>
        /// <param name="countyFIPSCode">The Federal Information Processing Standard (FIPS) county code consisting of a 2-digit FIPS state code and 3-digit county code.  Reference for F1P6 codes:  http://www.epa.gov/enviro/html/fii/fip6_entity.html  (optional)</param>
        /// <param name="id">A Globally Unique Identifier.  (optional)</param>
        /// <param name="nameOfCounty">The county name of the school location.  (optional)</param>
        /// <param name="oldestAgeAccepted">The age of the oldest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="postalCode">The five or nine-digit zip code or overseas address of the address (based on the country-specific postal system).  (optional)</param>
        /// <param name="specialNeedsProvidedIndicator">The indicator that the special needs population is provided by the CCDD.  (optional)</param>
        /// <param name="streetNumberName">The street number and name of the address.  (optional)</param>
        /// <param name="timeClose">The time that the location closes during a normal business day.  (optional)</param>
        /// <param name="timeOpen">The time that the location opens during a normal business day.  (optional)</param>
        /// <param name="youngestAgeAccepted">The age of the youngest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>ApiResponse of List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, Boolean? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null, string snapshotIdentifier = null)
        {

            // Every filter argument below becomes a query parameter on this collection route. None
            // of them goes into the path.
            var path = "/edfixcrdc/communityProviderLocations";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Property filters follow the same rule as paging: null means the filter is omitted,
            // so calling with no arguments asks for the unfiltered collection.
            if (communityProviderLocationId != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderLocationId", communityProviderLocationId)); // query parameter
            if (communityProviderId != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderId", communityProviderId)); // query parameter
            if (addressTypeDescriptor != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "addressTypeDescriptor", addressTypeDescriptor)); // query parameter
            if (stateAbbreviationDescriptor != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "stateAbbreviationDescriptor", stateAbbreviationDescriptor)); // query parameter
            if (ageRangeDescription != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "ageRangeDescription", ageRangeDescription)); // query parameter
            if (apartmentRoomSuiteNumber != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "apartmentRoomSuiteNumber", apartmentRoomSuiteNumber)); // query parameter
            if (buildingSiteNumber != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "buildingSiteNumber", buildingSiteNumber)); // query parameter
            if (capacity != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "capacity", capacity)); // query parameter
            if (city != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "city", city)); // query parameter
            if (countyFIPSCode != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "countyFIPSCode", countyFIPSCode)); // query parameter
            // Here id is an optional query filter, unlike the by-id operations where it is a
            // required path segment.
            if (id != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfCounty != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfCounty", nameOfCounty)); // query parameter
            if (oldestAgeAccepted != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "oldestAgeAccepted", oldestAgeAccepted)); // query parameter
            if (postalCode != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "postalCode", postalCode)); // query parameter
            if (specialNeedsProvidedIndicator != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "specialNeedsProvidedIndicator", specialNeedsProvidedIndicator)); // query parameter
            if (streetNumberName != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "streetNumberName", streetNumberName)); // query parameter
            if (timeClose != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeClose", timeClose)); // query parameter
            if (timeOpen != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeOpen", timeOpen)); // query parameter
            if (youngestAgeAccepted != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "youngestAgeAccepted", youngestAgeAccepted)); // query parameter
            // The snapshot header is added after the query values. Its order relative to them does
            // not matter because it goes to a separate collection.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            // The cast type must match the type given to Deserialize.
            return new ApiResponse<List<EdfixcrdcCommunityProviderLocation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<EdfixcrdcCommunityProviderLocation>) Configuration.ApiClient.Deserialize(response, typeof(List<EdfixcrdcCommunityProviderLocation>)));
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="communityProviderLocationId">The identifier assigned to a location where services are provided.  (optional)</param>
        /// <param name="communityProviderId">The identifier assigned to a Community Provider.  Each student will be reported as served by a single Community Provider. (optional)</param>
        /// <param name="addressTypeDescriptor">The type of street address. For the CRDC, the preferred value is Physical.  (optional)</param>
        /// <param name="stateAbbreviationDescriptor">The two-letter abbreviation of the name of the state of the address.  (optional)</param>
        /// <param name="ageRangeDescription">The category that represents the range of ages served by a program. CRDC is collecting information on children who are 3 to 21 years old.  (optional)</param>
        /// <param name="apartmentRoomSuiteNumber">Apartment, room or suite number.  (optional)</param>
        /// <param name="buildingSiteNumber">The number or name of the building.  (optional)</param>
        /// <param name="capacity">The capacity of the building as documented in the lease.  (optional)</param>
        /// <param name="city">The city in which location operates.  (optional)</param>
        /// <param name="countyFIPSCode">The Federal Information Processing Standard (FIPS) county code consisting of a 2-digit FIPS state code and 3-digit county code.  Reference for F1P6 codes:  http://www.epa.gov/enviro/html/fii/fip6_entity.html  (optional)</param>
        /// <param name="id">A Globally Unique Identifier.  (optional)</param>
        /// <param name="nameOfCounty">The county name of the school location.  (optional)</param>
        /// <param name="oldestAgeAccepted">The age of the oldest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="postalCode">The five or nine-digit zip code or overseas address of the address (based on the country-specific postal system).  (optional)</param>
        /// <param name="specialNeedsProvidedIndicator">The indicator that the special needs population is provided by the CCDD.  (optional)</param>
        /// <param name="streetNumberName">The street number and name of the address.  (optional)</param>
        /// <param name="timeClose">The time that the location closes during a normal business day.  (optional)</param>
        /// <param name="timeOpen">The time that the location opens during a normal business day.  (optional)</param>
        /// <param name="youngestAgeAccepted">The age of the youngest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of List&lt;EdfixcrdcCommunityProviderLocation&gt;</returns>
        public async System.Threading.Tasks.Task<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, Boolean? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<EdfixcrdcCommunityProviderLocation>> localVarResponse = await GetCommunityProviderLocationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, communityProviderLocationId, communityProviderId, addressTypeDescriptor, stateAbbreviationDescriptor, ageRangeDescription, apartmentRoomSuiteNumber, buildingSiteNumber, capacity, city, countyFIPSCode, id, nameOfCounty, oldestAgeAccepted, postalCode, specialNeedsProvidedIndicator, streetNumberName, timeClose, timeOpen, youngestAgeAccepted, snapshotIdentifier);
             // Only the body is returned. Use the WithHttpInfo form for the response headers.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="communityProviderLocationId">The identifier assigned to a location where services are provided.  (optional)</param>
        /// <param name="communityProviderId">The identifier assigned to a Community Provider.  Each student will be reported as served by a single Community Provider. (optional)</param>
        /// <param name="addressTypeDescriptor">The type of street address. For the CRDC, the preferred value is Physical.  (optional)</param>
        /// <param name="stateAbbreviationDescriptor">The two-letter abbreviation of the name of the state of the address.  (optional)</param>
        /// <param name="ageRangeDescription">The category that represents the range of ages served by a program. CRDC is collecting information on children who are 3 to 21 years old.  (optional)</param>
        /// <param name="apartmentRoomSuiteNumber">Apartment, room or suite number.  (optional)</param>
        /// <param name="buildingSiteNumber">The number or name of the building.  (optional)</param>
        /// <param name="capacity">The capacity of the building as documented in the lease.  (optional)</param>
        /// <param name="city">The city in which location operates.  (optional)</param>
        /// <param name="countyFIPSCode">The Federal Information Processing Standard (FIPS) county code consisting of a 2-digit FIPS state code and 3-digit county code.  Reference for F1P6 codes:  http://www.epa.gov/enviro/html/fii/fip6_entity.html  (optional)</param>
        /// <param name="id">A Globally Unique Identifier.  (optional)</param>
        /// <param name="nameOfCounty">The county name of the school location.  (optional)</param>
        /// <param name="oldestAgeAccepted">The age of the oldest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="postalCode">The five or nine-digit zip code or overseas address of the address (based on the country-specific postal system).  (optional)</param>
        /// <param name="specialNeedsProvidedIndicator">The indicator that the special needs population is provided by the CCDD.  (optional)</param>
        /// <param name="streetNumberName">The street number and name of the address.  (optional)</param>
        /// <param name="timeClose">The time that the location closes during a normal business day.  (optional)</param>
        /// <param name="timeOpen">The time that the location opens during a normal business day.  (optional)</param>
        /// <param name="youngestAgeAccepted">The age of the youngest student the program accepts. For the CRDC, the preferred measurement for the District is \&quot;Age\&quot;.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;EdfixcrdcCommunityProviderLocation&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<EdfixcrdcCommunityProviderLocation>>> GetCommunityProviderLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, Boolean? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null, string snapshotIdentifier = null)
        {

            // This is the same collection route as the blocking form. Both must be kept identical
            // when either one changes.
            var path = "/edfixcrdc/communityProviderLocations";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (communityProviderLocationId != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderLocationId", communityProviderLocationId)); // query parameter
            if (communityProviderId != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderId", communityProviderId)); // query parameter
            if (addressTypeDescriptor != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "addressTypeDescriptor", addressTypeDescriptor)); // query parameter
            if (stateAbbreviationDescriptor != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "stateAbbreviationDescriptor", stateAbbreviationDescriptor)); // query parameter
            if (ageRangeDescription != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "ageRangeDescription", ageRangeDescription)); // query parameter
            if (apartmentRoomSuiteNumber != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "apartmentRoomSuiteNumber", apartmentRoomSuiteNumber)); // query parameter
            if (buildingSiteNumber != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "buildingSiteNumber", buildingSiteNumber)); // query parameter
            if (capacity != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "capacity", capacity)); // query parameter
            if (city != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "city", city)); // query parameter
            if (countyFIPSCode != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "countyFIPSCode", countyFIPSCode)); // query parameter
            if (id != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfCounty != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfCounty", nameOfCounty)); // query parameter
            if (oldestAgeAccepted != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "oldestAgeAccepted", oldestAgeAccepted)); // query parameter
            if (postalCode != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "postalCode", postalCode)); // query parameter
            if (specialNeedsProvidedIndicator != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "specialNeedsProvidedIndicator", specialNeedsProvidedIndicator)); // query parameter
            if (streetNumberName != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "streetNumberName", streetNumberName)); // query parameter
            if (timeClose != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeClose", timeClose)); // query parameter
            if (timeOpen != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "timeOpen", timeOpen)); // query parameter
            if (youngestAgeAccepted != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "youngestAgeAccepted", youngestAgeAccepted)); // query parameter
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            // The cast type must match the type given to Deserialize.
            return new ApiResponse<List<EdfixcrdcCommunityProviderLocation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<EdfixcrdcCommunityProviderLocation>) Configuration.ApiClient.Deserialize(response, typeof(List<EdfixcrdcCommunityProviderLocation>)));
            
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>EdfixcrdcCommunityProviderLocation</returns>
        public EdfixcrdcCommunityProviderLocation GetCommunityProviderLocationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<EdfixcrdcCommunityProviderLocation> localVarResponse = GetCommunityProviderLocationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only the body is returned, so the ETag header needed for a later If-Match update or
             // delete is dropped. Call the WithHttpInfo form to keep it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>ApiResponse of EdfixcrdcCommunityProviderLocation</returns>
        public MelbeLix.Sdk.Client.ApiResponse<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->GetCommunityProviderLocationsById");

            // The id fills the "{id}" segment. A null id never reaches this point because of the
            // check above.
            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-None-Match lets the server skip sending the body when the record still matches
            // the given ETag. The factory then sees that status instead of a full record.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCommunityProviderLocationsById", response);
                if (exception != null) throw exception;
            }

            // The record is deserialized from the body. What Data holds when the server returns no
            // body depends on ApiClient.Deserialize.
            return new ApiResponse<EdfixcrdcCommunityProviderLocation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (EdfixcrdcCommunityProviderLocation) Configuration.ApiClient.Deserialize(response, typeof(EdfixcrdcCommunityProviderLocation)));
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of EdfixcrdcCommunityProviderLocation</returns>
        public async System.Threading.Tasks.Task<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<EdfixcrdcCommunityProviderLocation> localVarResponse = await GetCommunityProviderLocationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only the body is returned. The ETag header is dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of ApiResponse (EdfixcrdcCommunityProviderLocation)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->GetCommunityProviderLocationsById");

            // This must stay the same path template as the blocking by-id read.
            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCommunityProviderLocationsById", response);
                if (exception != null) throw exception;
            }

            // The cast type must match the type given to Deserialize.
            return new ApiResponse<EdfixcrdcCommunityProviderLocation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (EdfixcrdcCommunityProviderLocation) Configuration.ApiClient.Deserialize(response, typeof(EdfixcrdcCommunityProviderLocation)));
            
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Key Changes) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        public List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange> KeyChangesCommunityProviderLocations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> localVarResponse = KeyChangesCommunityProviderLocationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the body is returned. Use the WithHttpInfo form for Total-Count.
             return localVarResponse.Data;
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Key Changes) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> KeyChangesCommunityProviderLocationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {

            // This is the key-change feed for the same resource. It takes the same paging,
            // change-version and snapshot inputs as the deletes feed.
            var path = "/edfixcrdc/communityProviderLocations/keyChanges";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            // The cast type must match the type given to Deserialize.
            return new ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>)));
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Key Changes) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> KeyChangesCommunityProviderLocationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>> localVarResponse = await KeyChangesCommunityProviderLocationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the body is returned. Use the WithHttpInfo form for the response headers.
             return localVarResponse.Data;

        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (Key Changes) (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. This parameter is included in the response header \&quot;Total-Count\&quot;. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the response should describe an existing snapshot context. Set by the server when a snapshot is created. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>>> KeyChangesCommunityProviderLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, Boolean? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/edfixcrdc/communityProviderLocations/keyChanges";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (offset != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCommunityProviderLocations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange>)));
            
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="communityProviderLocation">The community provider location to create or update.</param>
        public void PostCommunityProviderLocation (EdfixcrdcCommunityProviderLocation communityProviderLocation)
        {
             // The call either completes or throws through the exception factory. The response
             // itself is not returned to the caller.
             PostCommunityProviderLocationWithHttpInfo(communityProviderLocation);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="communityProviderLocation">The community provider location to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostCommunityProviderLocationWithHttpInfo (EdfixcrdcCommunityProviderLocation communityProviderLocation)
        {
            // verify the required parameter 'communityProviderLocation' is set
            if (communityProviderLocation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'communityProviderLocation' when calling CommunityProviderLocationsApi->PostCommunityProviderLocation");

            // Create goes to the collection route with no id in the path, so any identifier must
            // come from the model itself.
            var path = "/edfixcrdc/communityProviderLocations";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // The model is serialized by ApiClient before sending, so CallApi receives the
            // serialized body rather than the object.
            if (communityProviderLocation != null && communityProviderLocation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(communityProviderLocation); // http body (model) parameter
            }
            else
            {
                postBody = communityProviderLocation; // byte array
            }

            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCommunityProviderLocation", response);
                if (exception != null) throw exception;
            }

            // Create returns no body data. Only the status and headers, such as any location or
            // ETag the server sends, are available here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="communityProviderLocation">The community provider location to create or update.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCommunityProviderLocationAsync (EdfixcrdcCommunityProviderLocation communityProviderLocation)
        {
             // Only the completion is awaited. Use the WithHttpInfo form to read the status and
             // headers.
             await PostCommunityProviderLocationAsyncWithHttpInfo(communityProviderLocation);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="communityProviderLocation">The community provider location to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCommunityProviderLocationAsyncWithHttpInfo (EdfixcrdcCommunityProviderLocation communityProviderLocation)
        {
            // verify the required parameter 'communityProviderLocation' is set
            if (communityProviderLocation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'communityProviderLocation' when calling CommunityProviderLocationsApi->PostCommunityProviderLocation");

            var path = "/edfixcrdc/communityProviderLocations";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // As in the blocking form, the model is serialized before sending.
            if (communityProviderLocation != null && communityProviderLocation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(communityProviderLocation); // http body (model) parameter
            }
            else
            {
                postBody = communityProviderLocation; // byte array
            }

            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCommunityProviderLocation", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. Read the status and headers instead.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="communityProviderLocation">The community provider location to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        public void PutCommunityProviderLocation (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null)
        {
             // The response is discarded, so a new ETag from the update is only reachable through
             // the WithHttpInfo form.
             PutCommunityProviderLocationWithHttpInfo(id, communityProviderLocation, ifMatch);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="communityProviderLocation">The community provider location to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutCommunityProviderLocationWithHttpInfo (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->PutCommunityProviderLocation");
            // verify the required parameter 'communityProviderLocation' is set
            if (communityProviderLocation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'communityProviderLocation' when calling CommunityProviderLocationsApi->PutCommunityProviderLocation");

            // The record being replaced is chosen by the id in the path.
            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match makes the update conditional on the record's current ETag, so a stale copy
            // is rejected rather than overwriting a newer change.
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            // The body is serialized after the path and header values are set. The order among
            // them does not matter because each goes to its own collection.
            if (communityProviderLocation != null && communityProviderLocation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(communityProviderLocation); // http body (model) parameter
            }
            else
            {
                postBody = communityProviderLocation; // byte array
            }

            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCommunityProviderLocation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for an update. The status and headers carry the result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="communityProviderLocation">The community provider location to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCommunityProviderLocationAsync (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null)
        {
             // Only the completion is awaited.
             await PutCommunityProviderLocationAsyncWithHttpInfo(id, communityProviderLocation, ifMatch);
        }

        /// <summary>
        /// A resource containing communityProviderLocations defined by a unit of age and counted in a distinct area. (v3.2.0)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A Globally Unique Identifier.</param>
        /// <param name="communityProviderLocation">The community provider location to update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the record has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCommunityProviderLocationAsyncWithHttpInfo (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling CommunityProviderLocationsApi->PutCommunityProviderLocation");
            // verify the required parameter 'communityProviderLocation' is set
            if (communityProviderLocation == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'communityProviderLocation' when calling CommunityProviderLocationsApi->PutCommunityProviderLocation");

            // This must stay the same path template as the blocking update.
            var path = "/edfixcrdc/communityProviderLocations/{id}";

            // to determine the Content-Type header
            String[] http_content_types = new String[] {
                "application/json"
            };
            String http_content_type = Configuration.ApiClient.SelectHeaderContentType(http_content_types);
          
            var pathParams = new Dictionary<String, String>();
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Object postBody = null;

            // to determine the Accept header
            String[] http_header_accepts = new String[] {
                "application/json"
            };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            if (id != null)
                pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match makes the update conditional on the record's current ETag, as in the
            // blocking form.
            if (ifMatch != null)
                headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            if (communityProviderLocation != null && communityProviderLocation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(communityProviderLocation); // http body (model) parameter
            }
            else
            {
                postBody = communityProviderLocation; // byte array
            }

            // authentication (OAuth2) required
            // authentication (bearer) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCommunityProviderLocation", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. Read the status and headers instead.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }
    }
}
