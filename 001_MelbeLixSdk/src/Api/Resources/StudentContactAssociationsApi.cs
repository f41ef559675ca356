using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentContactAssociationsApi : IStudentContactAssociationsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// The initial delegate returns null for every response, meaning no status would ever
        /// throw. Both constructors overwrite it with Configuration.DefaultExceptionFactory, so
        /// this value is not the one in effect after construction.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentContactAssociationsApi"/> class
        /// using the given base path
        /// </summary>
        public StudentContactAssociationsApi(String basePath)
        {
            // This constructor builds a separate Configuration for this instance, so headers and
            // tokens added through it do not reach other clients.
            this.Configuration = new Configuration { BasePath = basePath };

            // The factory is installed after Configuration is assigned. Assigning ExceptionFactory
            // later replaces it for this instance only.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentContactAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StudentContactAssociationsApi(Configuration configuration = null)
        {
            // Passing null, or nothing, shares Configuration.Default. AddDefaultHeader calls or
            // AccessToken changes made through this instance then also apply to every other client
            // built the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The factory is set here regardless of which configuration was chosen above.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The URL comes from the RestClient held by the configuration's ApiClient, not from
            // the BasePath string, so it reflects the client that actually sends requests.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the exception factory for the specialized HTTP conditions.
        /// </summary>
        /// <value>The exception factory</value>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate returns only the result of its last target, so an exception
                // built by an earlier handler would be silently lost. The getter therefore refuses
                // any combined delegate. Every operation reads this property after its HTTP
                // request has completed, so the refusal surfaces only then.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts null and combined delegates without complaint. A combined value
            // is rejected only when the getter runs during a call.
            set => _exceptionFactory = value;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary rather than copying it. Later changes to
            // Configuration.DefaultHeader therefore show through this view, and writes through the
            // view throw NotSupportedException.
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
            // This changes the configuration itself, which is the shared Configuration.Default
            // when the instance was built without one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentContactAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->DeleteStudentContactAssociationById");

            // The {id} placeholder is filled from the pathParams_ entry keyed "id", so the key and
            // the placeholder text must stay identical.
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The headers start as a copy of Configuration.DefaultHeader, so per-call entries
            // never leak into the shared defaults. The copy compares keys with the default
            // case-sensitive comparer. Each Add below throws ArgumentException if the defaults
            // already hold exactly the same key, for example "Accept".
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A content type is selected even though DELETE sends no body. It is passed to CallApi
            // unchanged.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when SelectHeaderAccept returns a value. A null result sends no
            // Accept header from this method.
            if (accept_ != null)
            {
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The indexer, unlike Add, replaces any Authorization entry copied from the default
            // headers, so a non-empty token always wins. A null or empty token adds no bearer
            // header and leaves any default Authorization entry in place.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // When no HTTP response was received, RestSharp leaves StatusCode at 0. That 0 is then
            // what both the exception factory and the returned ApiResponse see.
            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read after the DELETE has been sent. A multicast factory
            // therefore throws InvalidOperationException only once the server has already acted. A
            // null factory skips error mapping, and every status code, including failures, returns
            // normally.
            if (ExceptionFactory != null)
            {
                // The operation name has no Async or WithHttpInfo suffix, so the synchronous and
                // asynchronous paths report the same name to the factory. A non-null result is
                // thrown as is; null means the response is accepted.
                Exception exception = ExceptionFactory("DeleteStudentContactAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when the response carries two headers with the
            // same name, and that happens after the server-side delete has taken effect. Data is
            // always null for this operation; only the status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentContactAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The ApiResponse is awaited and discarded. ApiException and any exception from the
             // exception factory still propagate to the caller.
             await DeleteStudentContactAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentContactAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->DeleteStudentContactAssociationById");

            // Same template as the synchronous delete; the id check above runs before any request
            // state is built.
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copy keeps the shared defaults untouched across concurrent async calls that each
            // add their own Accept and If-Match entries.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Add throws ArgumentException if the default headers already contain this exact
                // key, before any request is sent.
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The indexer overwrites a default Authorization entry; a null or empty token leaves
            // it as configured.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // A call that received no HTTP response reports 0 here.
            int statusCode = (int) response.StatusCode;

            // The factory is read after the awaited request completes, so a rejected multicast
            // factory surfaces only after the delete has reached the server.
            if (ExceptionFactory != null)
            {
                // The name matches the synchronous variant, so one factory mapping serves both.
                Exception exception = ExceptionFactory("DeleteStudentContactAssociationById", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw here. Data stays null
            // because a delete returns no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentContactAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentContactAssociationDelete> DeletesStudentContactAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is kept, so the Total-Count header requested through totalCount is lost.
             // Callers that need headers use the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>> localVarResponse = DeletesStudentContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentContactAssociationDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>> DeletesStudentContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // "deletes" is a fixed segment of this resource and returns tracked delete entries
            // rather than live records.
            var path_ = "/ralvobex/studentContactAssociations/deletes";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers; the shared dictionary is never modified by
            // this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException if Accept is already among the default headers, because
                // Add does not overwrite.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each paging and window value is sent only when non-null. An omitted value is left to
            // the server default instead of being sent empty.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent; either may be sent alone, and
            // this method passes them as given without comparing them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when set; the count itself comes back in the response
            // headers, not in Data.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as a Use-Snapshot header, not a query parameter. Add throws if
            // the defaults already hold that exact key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Set last with the indexer so that it overrides a default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured before error mapping so that the returned ApiResponse and the
            // factory describe the same response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async variant.
                Exception exception = ExceptionFactory("DeletesStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires Deserialize to return this list type or null; any other type
            // throws InvalidCastException. Duplicate response header names make ToDictionary
            // throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentContactAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentContactAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentContactAssociationDelete>> DeletesStudentContactAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full response and returns only Data; headers such as Total-Count are
             // dropped.
             ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>> localVarResponse = await DeletesStudentContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data may be null when Deserialize returns null; it is passed through unchanged.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentContactAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>>> DeletesStudentContactAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same endpoint as the synchronous deletes call; the two must change together.
            var path_ = "/ralvobex/studentContactAssociations/deletes";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copied headers isolate this call from the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default header named exactly "Accept" makes this Add throw ArgumentException.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change window bounds are forwarded as given; their relation is not checked here.
            if (minChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag is a header here as well, subject to the same duplicate-key rule.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // A null or empty token sends no bearer header from this method.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 here means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // The exception factory decides, after the request has completed, whether this status
            // is an error.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires Deserialize to return this list type or null. Repeated header
            // names in the response make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentContactAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentContactAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;RalvoBexStudentContactAssociation&gt;</returns>
        public List<RalvoBexStudentContactAssociation> GetStudentContactAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
             // Forwards all eighteen arguments by position. Their order must match the
             // WithHttpInfo signature exactly, because several share a type and a swap would still
             // compile.
             ApiResponse<List<RalvoBexStudentContactAssociation>> localVarResponse = GetStudentContactAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, contactUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, useSnapshot);
             // Returning only Data discards the page-token and Total-Count headers that later page
             // requests depend on.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken">Used to get the next page in the result set. Only used by certain services and with certain query parameter combinations.  If this is passed, the value of the &#39;page-token&#39; header of the previous response should be passed here. (optional)</param>
        /// <param name="pageSize">Sets the system maximum number of results returned where offset and limit provide an overall maximum. Used only by certain services and with certain query parameter combinations. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentContactAssociation&gt;</returns>
        public ApiResponse<List<RalvoBexStudentContactAssociation>> GetStudentContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
            // The collection endpoint; with no filters set, the query string carries only what the
            // caller supplied.
            var path_ = "/ralvobex/studentContactAssociations";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The per-call header copy keeps the shared defaults unchanged.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException if the defaults already contain "Accept".
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null filters are omitted, so a filter is applied only when its argument is set.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken should be the page-token header of the previous response, which only the
            // WithHttpInfo variants expose through Headers. An empty string is not null and is
            // still sent.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is forwarded independently of offset and limit; this method does not
            // reconcile them.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change window bounds are sent as given; either may be omitted.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            if (contactPriority != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            if (emergencyContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            // Here id is an optional query filter, unlike the ById operation, where it is a
            // required path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // The snapshot flag goes in a header; Add throws if that exact key is already a
            // default header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Overwrites any default Authorization entry when a token is present.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 here indicates no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Status handling is delegated entirely to the exception factory.
                Exception exception = ExceptionFactory("GetStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires a List of RalvoBexStudentContactAssociation or null from Deserialize.
            // Duplicate response header names make ToDictionary throw.
            return new ApiResponse<List<RalvoBexStudentContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentContactAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken">Used to get the next page in the result set. Only used by certain services and with certain query parameter combinations.  If this is passed, the value of the &#39;page-token&#39; header of the previous response should be passed here. (optional)</param>
        /// <param name="pageSize">Sets the system maximum number of results returned where offset and limit provide an overall maximum. Used only by certain services and with certain query parameter combinations. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentContactAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentContactAssociation>> GetStudentContactAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
             // The argument order must match the async WithHttpInfo signature; same-typed
             // neighbours such as the string and bool filters would swap silently.
             ApiResponse<List<RalvoBexStudentContactAssociation>> localVarResponse = await GetStudentContactAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, contactUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, useSnapshot);
             // Only Data is returned; page-token and Total-Count headers are not available from
             // this method.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="pageToken">Used to get the next page in the result set. Only used by certain services and with certain query parameter combinations.  If this is passed, the value of the &#39;page-token&#39; header of the previous response should be passed here. (optional)</param>
        /// <param name="pageSize">Sets the system maximum number of results returned where offset and limit provide an overall maximum. Used only by certain services and with certain query parameter combinations. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentContactAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentContactAssociation>>> GetStudentContactAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
            // Same endpoint and parameter set as the synchronous list call; keep the two in step.
            var path_ = "/ralvobex/studentContactAssociations";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy isolates this call from concurrent calls on the same configuration.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw ArgumentException.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The token passes through unchanged; an empty string is still sent.
            if (pageToken != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (contactUniqueId != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            if (studentUniqueId != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            if (contactPriority != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            if (emergencyContactStatus != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            // id is a plain query filter here and may be null.
            if (id != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // Use-Snapshot is a header; a duplicate default key makes Add throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // The bearer header replaces any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is captured before error mapping.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The exception factory receives the same operation name as the synchronous
                // variant.
                Exception exception = ExceptionFactory("GetStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires a List of RalvoBexStudentContactAssociation or null. Repeated header
            // names in the response make ToDictionary throw.
            return new ApiResponse<List<RalvoBexStudentContactAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentContactAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentContactAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>RalvoBexStudentContactAssociation</returns>
        public RalvoBexStudentContactAssociation GetStudentContactAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Only Data is returned, so the response ETag needed for later If-None-Match or
             // If-Match values is not available here.
             ApiResponse<RalvoBexStudentContactAssociation> localVarResponse = GetStudentContactAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Data may be null, for example when Deserialize produces nothing from an empty body.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentContactAssociation</returns>
        public ApiResponse<RalvoBexStudentContactAssociation> GetStudentContactAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->GetStudentContactAssociationsById");

            // The id is required and checked above; it replaces the {id} placeholder through the
            // pathParams_ key "id".
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The headers start from a copy of the defaults, so If-None-Match and Use-Snapshot
            // stay local to this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException if "Accept" is already a default header.
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Whether a not-modified reply to If-None-Match ends in an exception or in a response
            // with empty Data is decided by ExceptionFactory and Deserialize, not here. Add throws
            // if Use-Snapshot is already a default header.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Replaces any default Authorization entry when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The exception factory runs after the request; the operation name is shared with
                // the async variant.
                Exception exception = ExceptionFactory("GetStudentContactAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast requires Deserialize to return an RalvoBexStudentContactAssociation or null.
            // Duplicate header names in the response make ToDictionary throw.
            return new ApiResponse<RalvoBexStudentContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentContactAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of RalvoBexStudentContactAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentContactAssociation> GetStudentContactAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized record; the ETag header is discarded.
             ApiResponse<RalvoBexStudentContactAssociation> localVarResponse = await GetStudentContactAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Data is passed through even when null.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentContactAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentContactAssociation>> GetStudentContactAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->GetStudentContactAssociationsById");

            // The path template and the "id" key below must match, as in the synchronous variant.
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw.
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot as a header; a duplicate default key throws ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // The bearer token overrides a default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 signals that no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error mapping happens only after the awaited request completes.
                Exception exception = ExceptionFactory("GetStudentContactAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Cast and header rules are the same as the synchronous variant: wrong type throws
            // InvalidCastException, and repeated headers throw ArgumentException.
            return new ApiResponse<RalvoBexStudentContactAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentContactAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentContactAssociation)));
            
        }

        /// <summary>
        /// Retrieves available resource partitions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetStudentContactAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
             // Fourteen positional arguments; their order must match the WithHttpInfo signature,
             // or same-typed filters would swap silently.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentContactAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, contactUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, useSnapshot);
             // Only the partition payload is returned; response headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves available resource partitions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specifies which project partition to retrieve in the response. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetStudentContactAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
            // "partitions" is a fixed segment, and the response deserializes to a single
            // InlineResponse200 object rather than a list.
            var path_ = "/ralvobex/studentContactAssociations/partitions";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The headers are copied so partition requests never alter the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException when "Accept" is already a default header.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // number and each filter are sent only when non-null, so unset filters do not narrow
            // the partitions.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (contactUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            if (contactPriority != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            if (emergencyContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            // id is an optional query filter here.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // The snapshot flag goes in a header; Add throws on a duplicate default key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Overwrites any default Authorization entry when a token is present.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the name without suffix, shared with the async variant.
                Exception exception = ExceptionFactory("GetStudentContactAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The cast requires InlineResponse200 or null from Deserialize. Duplicate response
            // header names make ToDictionary throw.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves available resource partitions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specifies which project partition to retrieve in the response. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentContactAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
             // Argument order must match the async WithHttpInfo signature.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentContactAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, contactUniqueId, studentUniqueId, relationDescriptor, contactPriority, contactRestrictions, emergencyContactStatus, id, legalGuardian, livesWith, primaryContactStatus, useSnapshot);
             // Only Data is returned.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves available resource partitions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Specifies which project partition to retrieve in the response. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="contactUniqueId">contactUniqueId (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="relationDescriptor">relationDescriptor (optional)</param>
        /// <param name="contactPriority">contactPriority (optional)</param>
        /// <param name="contactRestrictions">contactRestrictions (optional)</param>
        /// <param name="emergencyContactStatus">emergencyContactStatus (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="legalGuardian">legalGuardian (optional)</param>
        /// <param name="livesWith">livesWith (optional)</param>
        /// <param name="primaryContactStatus">primaryContactStatus (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentContactAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, bool? useSnapshot = null)
        {
            // Keep in step with the synchronous partitions call; both use this fixed segment.
            var path_ = "/ralvobex/studentContactAssociations/partitions";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (number != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (contactUniqueId != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactUniqueId", contactUniqueId)); // query parameter
            if (studentUniqueId != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            if (contactPriority != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactPriority", contactPriority)); // query parameter
            if (contactRestrictions != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "contactRestrictions", contactRestrictions)); // query parameter
            if (emergencyContactStatus != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "emergencyContactStatus", emergencyContactStatus)); // query parameter
            if (id != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (legalGuardian != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "legalGuardian", legalGuardian)); // query parameter
            if (livesWith != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "livesWith", livesWith)); // query parameter
            if (primaryContactStatus != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryContactStatus", primaryContactStatus)); // query parameter
            // Use-Snapshot is a header and follows the same duplicate-key rule.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Replaces a default Authorization entry when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response arrived.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error mapping runs after the awaited request.
                Exception exception = ExceptionFactory("GetStudentContactAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The cast requires InlineResponse200 or null; repeated headers make ToDictionary
            // throw.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves changed resource keys based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentContactAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentContactAssociationKeyChange> KeyChangesStudentContactAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Only Data is kept, so Total-Count is not visible here.
             ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>> localVarResponse = KeyChangesStudentContactAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // The list may be null if Deserialize returns null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves changed resource keys based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentContactAssociationKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>> KeyChangesStudentContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // "keyChanges" is a fixed segment that returns key-change entries, not full records.
            var path_ = "/ralvobex/studentContactAssociations/keyChanges";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy keeps the shared defaults unchanged.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException if "Accept" is already a default header.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Paging values are sent only when set; null leaves the server default.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The window bounds are independent and are forwarded without comparison.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot header; Add throws on a duplicate default key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // The bearer header overrides any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async variant.
                Exception exception = ExceptionFactory("KeyChangesStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires this list type or null. Repeated header names make ToDictionary
            // throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves changed resource keys based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentContactAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>> KeyChangesStudentContactAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data; use the WithHttpInfo variant for Total-Count.
             ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>> localVarResponse = await KeyChangesStudentContactAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Null Data is passed through.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves changed resource keys based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a read only view with frozen counts. Set to true when retrieving pages so that new data does not interfere with paging. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentContactAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>>> KeyChangesStudentContactAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same fixed segment as the synchronous key-changes call.
            var path_ = "/ralvobex/studentContactAssociations/keyChanges";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw.
                headerParams_.Add("Accept", accept_);
            }

            // add query parameter, if any
            if (offset != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag is a header; a duplicate default key throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Overrides a default Authorization entry when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error mapping runs after the awaited request completes.
                Exception exception = ExceptionFactory("KeyChangesStudentContactAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast requires this list type or null; duplicate response headers throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentContactAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentContactAssociation">StudentContactAssociations to upsert</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentContactAssociationWithHttpInfo (RalvoBexStudentContactAssociation studentContactAssociation)
        {
            // verify the required parameter 'studentContactAssociation' is set
            if (studentContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentContactAssociation' when calling StudentContactAssociationsApi->PostStudentContactAssociation");

            // POST carries no id. The server matches create versus update on the natural key
            // values in the body.
            var path_ = "/ralvobex/studentContactAssociations";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A header copy, so the body request never alters the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException if "Accept" is already a default header.
                headerParams_.Add("Accept", accept_);
            }

            // add body parameter, if any
            if (studentContactAssociation != null && studentContactAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized by ApiClient.Serialize before the call. The Content-Type
                // chosen above describes that body.
                postBody_ = this.Configuration.ApiClient.Serialize(studentContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody_ = studentContactAssociation; // byte array
            }
            // Authorization is set after the body is built, with the indexer, so it overrides any
            // default entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the upsert status is an error; a null factory
                // returns every status normally.
                Exception exception = ExceptionFactory("PostStudentContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; any location or ETag information is only in the returned
            // headers. Duplicate header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentContactAssociation">StudentContactAssociations to upsert</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentContactAssociationAsync (RalvoBexStudentContactAssociation studentContactAssociation)
        {
             // The response is awaited and discarded, so headers from the upsert are not available
             // to the caller.
             await PostStudentContactAssociationAsyncWithHttpInfo(studentContactAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentContactAssociation">StudentContactAssociations to upsert</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentContactAssociationAsyncWithHttpInfo (RalvoBexStudentContactAssociation studentContactAssociation)
        {
            // verify the required parameter 'studentContactAssociation' is set
            if (studentContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentContactAssociation' when calling StudentContactAssociationsApi->PostStudentContactAssociation");

            // The same collection path as the list operation, distinguished by the POST method.
            var path_ = "/ralvobex/studentContactAssociations";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw.
                headerParams_.Add("Accept", accept_);
            }

            // add body parameter, if any
            if (studentContactAssociation != null && studentContactAssociation.GetType() != typeof(byte[]))
            {
                // Serialized before the request; Content-Type matches the JSON body.
                postBody_ = this.Configuration.ApiClient.Serialize(studentContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody_ = studentContactAssociation; // byte array
            }
            // The bearer header overrides any default Authorization entry.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the synchronous upsert.
                Exception exception = ExceptionFactory("PostStudentContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data stays null. Repeated response headers make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentContactAssociation">The updated StudentContactAssociation resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value. Clients making mulitple-part updates should ensure that they are working with the most up-to-date state of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentContactAssociationWithHttpInfo (string id, RalvoBexStudentContactAssociation studentContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->PutStudentContactAssociation");
            // verify the required parameter 'studentContactAssociation' is set
            if (studentContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentContactAssociation' when calling StudentContactAssociationsApi->PutStudentContactAssociation");

            // Both id and body are required and checked above before any request state is built.
            // The id goes into the path, not the body.
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Headers are copied, so If-Match stays local to this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // Throws ArgumentException when "Accept" is already a default header.
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // add body parameter, if any
            if (studentContactAssociation != null && studentContactAssociation.GetType() != typeof(byte[]))
            {
                // The body is serialized before sending, independently of the id in the path.
                postBody_ = this.Configuration.ApiClient.Serialize(studentContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody_ = studentContactAssociation; // byte array
            }
            // Overrides a default Authorization entry when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A precondition failure from If-Match is mapped, or not, by the exception
                // factory.
                Exception exception = ExceptionFactory("PutStudentContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; headers are the only returned detail. Duplicate header names
            // throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentContactAssociation">The updated StudentContactAssociation resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value. Clients making mulitple-part updates should ensure that they are working with the most up-to-date state of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentContactAssociationAsync (string id, RalvoBexStudentContactAssociation studentContactAssociation, string ifMatch = null)
        {
             // The ApiResponse is discarded; exceptions still propagate.
             await PutStudentContactAssociationAsyncWithHttpInfo(id, studentContactAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentContactAssociation">The updated StudentContactAssociation resource.</param>
        /// <param name="ifMatch">The previously returned ETag header value. Clients making mulitple-part updates should ensure that they are working with the most up-to-date state of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentContactAssociationAsyncWithHttpInfo (string id, RalvoBexStudentContactAssociation studentContactAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentContactAssociationsApi->PutStudentContactAssociation");
            // verify the required parameter 'studentContactAssociation' is set
            if (studentContactAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentContactAssociation' when calling StudentContactAssociationsApi->PutStudentContactAssociation");

            // Keep the path and the "id" key in step with the synchronous PUT.
            var path_ = "/ralvobex/studentContactAssociations/{id}";
            
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
            {
                // A default "Accept" entry makes this Add throw.
                headerParams_.Add("Accept", accept_);
            }

            // add path parameter, if any
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // add header parameter, if any
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // add body parameter, if any
            if (studentContactAssociation != null && studentContactAssociation.GetType() != typeof(byte[]))
            {
                // Serialized before sending, as in the synchronous PUT.
                postBody_ = this.Configuration.ApiClient.Serialize(studentContactAssociation); // http body (model) parameter
            }
            else
            {
                postBody_ = studentContactAssociation; // byte array
            }
            // Replaces any default Authorization entry when a token is present.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // 0 means no HTTP response arrived.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error mapping runs only after the awaited PUT completes.
                Exception exception = ExceptionFactory("PutStudentContactAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null. Repeated response headers make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
