/*
 * Wraps the HTTP endpoints under /ralvobex/localEducationAgencies. Each operation comes in four
 * forms, and the plain and Async forms only forward to their WithHttpInfo counterpart and return
 * its Data. Each WithHttpInfo body checks required arguments, copies Configuration.DefaultHeader,
 * and picks Content-Type and Accept through Configuration.ApiClient. It then turns each non-null
 * argument into a path, query or header entry and adds a bearer token when AccessToken is
 * non-empty. After CallApi or CallApiAsync returns, ExceptionFactory sees the response, and the
 * status code, headers and deserialized body come back in an ApiResponse. Configuration and
 * ExceptionFactory are the state every method shares.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class LocalEducationAgenciesApi : ILocalEducationAgenciesApi
    {
        /// <summary>
        /// Placeholder factory that returns null for every response, so it would raise nothing;
        /// both constructors replace it. If the property is later set to null, every request method
        /// skips its error check and returns an ApiResponse whatever the status code.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalEducationAgenciesApi"/> class.
        /// </summary>
        /// <returns></returns>
        public LocalEducationAgenciesApi(String basePath)
        {
            // An instance built this way owns a fresh Configuration that is given only the base
            // path. Settings such as AccessToken and DefaultHeader are whatever that new object
            // holds, not those of Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning placeholder, so each response is handed to
            // Configuration.DefaultExceptionFactory unless the caller assigns another factory
            // after construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalEducationAgenciesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public LocalEducationAgenciesApi(Configuration configuration = null)
        {
            // A null argument, which includes the parameterless call, takes the object returned by
            // Configuration.Default rather than a new one. Because Configuration is a reference
            // type, changes made through this.Configuration then reach every other instance that
            // took the same default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Runs after Configuration is assigned in both branches and overwrites the placeholder
            // whichever configuration was chosen. To use a different factory, set ExceptionFactory
            // afterwards.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the address from the RestClient held by Configuration.ApiClient, not from a
            // BasePath value, and returns the Uri's text form. It throws NullReferenceException if
            // ApiClient, its RestClient or BaseUrl is null.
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
        public ExceptionFactory ExceptionFactory
        {
            // Each request method reads this getter only after its HTTP call has returned. A
            // delegate combined from two handlers with += therefore lets the request reach the
            // server and then throws InvalidOperationException instead of evaluating the response.
            get
            {
                // GetInvocationList().Length is 1 for a single method; 2 or more means combined
                // handlers. Invoking a multicast delegate that returns a value yields only the
                // last handler's result, so every other handler's exception would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Stores any value, null and multicast delegates included; the only validation happens
            // when the property is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteLocalEducationAgencyById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteLocalEducationAgencyById (string id, string ifMatch = null)
        {
             // Forwards both arguments and drops the ApiResponse, so the caller sees neither
             // status code nor headers. Any exception thrown by the detailed variant propagates
             // unchanged.
             DeleteLocalEducationAgencyByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteLocalEducationAgencyById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteLocalEducationAgencyByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->DeleteLocalEducationAgencyById");

            // Reached only with a non-null id, because a null id raises the local 400 ApiException
            // above before any request is built. The {id} placeholder and the "id" key added to
            // pathParams_ below must keep the same name.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults so the Accept and If-Match entries added here stay
            // local to this request. Dictionary.Add throws ArgumentException if DefaultHeader
            // already has the same key. Authorization, set below through the indexer only when
            // AccessToken is non-empty, overrides any default; for a token "abc" the header
            // becomes "Bearer abc".
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            // The form and file collections stay empty for every operation in this class; they are
            // created only because CallApi's parameter list takes them.
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE sends no body, yet a content type is still selected and passed to CallApi
            // below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The choice from SelectHeaderContentType goes to CallApi as a separate argument; it
            // is not written into headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Unlike the content type, this value is written into headerParams_, and only when
            // SelectHeaderAccept returns non-null. A null result leaves Accept to whatever
            // DefaultHeader supplied, or to no header at all.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString supplies the text that the client puts in place of {id} in the
            // path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when the caller gives an entity tag. Under HTTP
            // conditional-request rules the server then deletes only if the resource's current tag
            // matches; a null ifMatch omits the header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casting the HttpStatusCode enum yields its numeric code; for example
            // HttpStatusCode.NoContent becomes 204, which is the number stored in the returned
            // ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Reading the property here repeats the multicast check. A null factory skips the
            // check, so the method returns normally for any status code.
            if (ExceptionFactory != null)
            {
                // The operation name, not the C# method name, is passed, so the synchronous and
                // async variants report under the same label.
                Exception exception = ExceptionFactory("DeleteLocalEducationAgencyById", response);
                // A null result means the factory accepted the response. Anything else is thrown
                // as is, and no ApiResponse is built.
                if (exception != null) throw exception;
            }

            // Response headers are copied into a dictionary keyed by name, and ToDictionary throws
            // ArgumentException if a name repeats. Data is null because this operation
            // deserializes no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteLocalEducationAgencyById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteLocalEducationAgencyByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the detailed variant and discards its result. Exceptions from it are stored
             // in the returned Task and surface when the caller awaits it.
             await DeleteLocalEducationAgencyByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteLocalEducationAgencyById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalEducationAgencyByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->DeleteLocalEducationAgencyById");

            // Builds the same request as the synchronous variant, and only the transport call is
            // awaited. The two bodies must be changed together to keep both paths sending
            // identical requests.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A new header dictionary is made per call, so concurrent async requests on one
            // instance do not write into shared state. These methods only read the shared
            // Configuration.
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
            // Same rule as the synchronous variant: an Accept entry is added only for a non-null
            // selection, and a duplicate key from DefaultHeader makes Add throw.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Header name and placement match the synchronous variant, so a server sees the same
            // conditional delete from either path.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The await has completed here. Status conversion, the factory check and result
            // building follow the synchronous variant step for step.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label as the synchronous variant, so a factory cannot tell the two apart by
                // name.
                Exception exception = ExceptionFactory("DeleteLocalEducationAgencyById", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous variant, Data is null and only the status code and headers
            // carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list. Call the WithHttpInfo variant when the status
             // code or response headers are needed.
             ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> localVarResponse = DeletesLocalEducationAgenciesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The path has no placeholder, so pathParams_ stays empty and every filter travels in
            // the query string or in headers.
            var path_ = "/ralvobex/localEducationAgencies/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // GET sends no body, so postBody_ keeps its null value.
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
            // The Accept entry is added the same way as in the other operations, before any
            // filter, so a filter cannot displace it.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each argument is tested against null only, so offset 0 or totalCount false is still
            // sent. For example, offset 0 with limit 25 contributes pairs for offset and then
            // limit, in that order, while an omitted limit adds nothing.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // No range check happens here; a negative or very large limit is handed to
            // ParameterToKeyValuePairs like any other value.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are added independently and not compared, so a
            // window where min exceeds max is left for the server to handle.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Like the other filters, totalCount is omitted only when null; both true and false
            // reach the query.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as the Use-Snapshot header rather than as a query pair. Because
            // Add is used, a Use-Snapshot entry already in DefaultHeader makes this line throw
            // ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric code is taken before the factory runs, so it is available to the
            // ApiResponse even though the factory receives the raw response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shared label for both variants of this listing operation.
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object. The cast throws InvalidCastException if it returns any
            // other type, while a null result passes through as null Data.
            return new ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>)));
        }

        /// <summary>
        /// DeletesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Same as the synchronous wrapper except that it awaits the async detailed variant
             // before reading Data.
             ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> localVarResponse = await DeletesLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous detailed variant step for step. A filter or header name
            // changed there must be changed here too, or the two paths would send different
            // requests.
            var path_ = "/ralvobex/localEducationAgencies/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The DefaultHeader copy is taken at call time, so defaults changed before the call
            // starts are included and later changes are not.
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
                headerParams_.Add("Accept", accept_);

            // Same null-only tests as the synchronous variant: zero and false values are sent, and
            // null values are left out.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes into headers here as well, with the same duplicate-key rule for
            // Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await, with the same enum-to-number conversion as the synchronous
            // variant.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the same label and response shape as in the synchronous
                // variant.
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // Same cast rule as the synchronous variant: a mismatched type throws
            // InvalidCastException, and null becomes null Data.
            return new ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>)));
        }

        /// <summary>
        /// GetLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgencies (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Forwards all twenty-one filters by position, so their order here must match the
             // detailed signature. Several neighbours share a type, such as the four long? agency
             // identifiers, and a swap would still compile.
             ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>> localVarResponse = GetLocalEducationAgenciesWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, localEducationAgencyId, educationServiceCenterId, parentLocalEducationAgencyId, stateEducationAgencyId, charterStatusDescriptor, localEducationAgencyCategoryDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // This collection path takes no placeholder. The id argument here is an ordinary query
            // filter, unlike the by-id operations where it fills the path.
            var path_ = "/ralvobex/localEducationAgencies";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is chosen even though the GET sends no body; CallApi receives it
            // separately.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Both paging styles, offset/limit and pageToken/pageSize, are accepted and sent
            // together if all are set. The code applies no rule between them.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is passed through as given. An empty string is non-null, so it is still
            // added.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize has no client-side bounds; only null leaves it out.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are sent exactly as in the deletes and key-changes
            // operations, each on its own.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount follows the same rule as elsewhere: false is sent, and only null is
            // skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The four long? identifiers are independent filters. Setting only
            // stateEducationAgencyId, for example, adds just that one pair to the query.
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (educationServiceCenterId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationServiceCenterId", educationServiceCenterId)); // query parameter
            if (parentLocalEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentLocalEducationAgencyId", parentLocalEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            // The descriptor filters are strings handed to ParameterToKeyValuePairs without any
            // format check in this code.
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (localEducationAgencyCategoryDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyCategoryDescriptor", localEducationAgencyCategoryDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            // This id narrows the list query. It is not the path id used by
            // GetLocalEducationAgenciesById.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Name and short-name filters are independent, so supplying both adds two separate
            // pairs.
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // The only header among these filters. It writes to headerParams_, so its position
            // between query additions does not change the order of the query pairs.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // These two filters follow useSnapshot in the signature and are appended last to
            // queryParams_.
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is fixed here and later stored unchanged in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label for this operation in both variants.
                Exception exception = ExceptionFactory("GetLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a list of RalvoBexLocalEducationAgency. A null from Deserialize
            // becomes null Data, and a different type throws InvalidCastException.
            return new ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.RalvoBexLocalEducationAgency>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.RalvoBexLocalEducationAgency>)));
        }

        /// <summary>
        /// GetLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Same positional forwarding as the synchronous wrapper. The argument order must
             // match the async detailed signature.
             ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>> localVarResponse = await GetLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, localEducationAgencyId, educationServiceCenterId, parentLocalEducationAgencyId, stateEducationAgencyId, charterStatusDescriptor, localEducationAgencyCategoryDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Mirrors GetLocalEducationAgenciesWithHttpInfo. A filter added there needs the same
            // null test and name here.
            var path_ = "/ralvobex/localEducationAgencies";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader, so the Use-Snapshot and Accept entries added below
            // do not reach the shared defaults.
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
                headerParams_.Add("Accept", accept_);

            // Same null-only rule as the synchronous variant: each filter given, including 0 or
            // false, is appended in signature order.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (educationServiceCenterId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationServiceCenterId", educationServiceCenterId)); // query parameter
            if (parentLocalEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentLocalEducationAgencyId", parentLocalEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (localEducationAgencyCategoryDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyCategoryDescriptor", localEducationAgencyCategoryDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // Use-Snapshot again goes to headers, with Add throwing if the defaults already define
            // it.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after CallApiAsync completes; no status-based branching happens before
            // the factory runs.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // The result is built exactly as in the synchronous variant.
            return new ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.RalvoBexLocalEducationAgency>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.RalvoBexLocalEducationAgency>)));
        }

        /// <summary>
        /// GetLocalEducationAgenciesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public Models.Resources.RalvoBexLocalEducationAgency GetLocalEducationAgenciesById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the single deserialized agency, dropping status and headers.
             ApiResponse<Models.Resources.RalvoBexLocalEducationAgency> localVarResponse = GetLocalEducationAgenciesByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgenciesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->GetLocalEducationAgenciesById");

            // Same {id} placeholder as the delete and put operations, filled from pathParams_
            // below. A null id was already rejected locally with a 400 ApiException.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET sends no body, so postBody_ stays null.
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
                headerParams_.Add("Accept", accept_);

            // The id becomes a path segment here, not a query filter as in the collection listing.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds. Under HTTP conditional
            // rules the server may answer 304 Not Modified when it matches, and that response
            // still goes through ExceptionFactory and Deserialize like any other.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is the only other header. This lookup sends no query parameters, so
            // queryParams_ stays empty.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Converted before the factory check, as in the other operations.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label shared by both by-id variants.
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into one RalvoBexLocalEducationAgency rather than a list. A null from
            // Deserialize becomes null Data.
            return new ApiResponse<Models.Resources.RalvoBexLocalEducationAgency>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Models.Resources.RalvoBexLocalEducationAgency) this.Configuration.ApiClient.Deserialize(response, typeof(Models.Resources.RalvoBexLocalEducationAgency)));
        }

        /// <summary>
        /// GetLocalEducationAgenciesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the async detailed variant and returns only its Data.
             ApiResponse<Models.Resources.RalvoBexLocalEducationAgency> localVarResponse = await GetLocalEducationAgenciesByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgenciesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->GetLocalEducationAgenciesById");

            // Mirrors the synchronous by-id request: same placeholder, the same two optional
            // headers, and no query parameters.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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
                headerParams_.Add("Accept", accept_);

            // The path value is produced by ParameterToString, as in the synchronous variant.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is added only when a tag is given; a null ifNoneMatch
            // requests the resource unconditionally.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label and factory rules as the synchronous by-id variant.
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesById", response);
                if (exception != null) throw exception;
            }

            // Same single-object cast as the synchronous variant.
            return new ApiResponse<Models.Resources.RalvoBexLocalEducationAgency>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Models.Resources.RalvoBexLocalEducationAgency) this.Configuration.ApiClient.Deserialize(response, typeof(Models.Resources.RalvoBexLocalEducationAgency)));
        }

        /// <summary>
        /// GetLocalEducationAgenciesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public Models.Resources.InlineResponse200 GetLocalEducationAgenciesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Forwards seventeen arguments by position. Several neighbours share a type, so their
             // order must match the detailed signature.
             ApiResponse<Models.Resources.InlineResponse200> localVarResponse = GetLocalEducationAgenciesPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, localEducationAgencyId, educationServiceCenterId, parentLocalEducationAgencyId, stateEducationAgencyId, charterStatusDescriptor, localEducationAgencyCategoryDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgenciesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Models.Resources.InlineResponse200> GetLocalEducationAgenciesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Takes the list operation's filters without its paging arguments (offset, limit,
            // pageToken, pageSize, totalCount) and adds number. The answer is one
            // InlineResponse200 object, not a list.
            var path_ = "/ralvobex/localEducationAgencies/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content type is selected as for every operation here, though no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is forwarded without checks; 0 or a negative value is still sent because only
            // null is skipped.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The identifier and descriptor filters that follow are the same names, tested the
            // same way, as in GetLocalEducationAgenciesWithHttpInfo, so both operations can be
            // asked about the same subset.
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (educationServiceCenterId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationServiceCenterId", educationServiceCenterId)); // query parameter
            if (parentLocalEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentLocalEducationAgencyId", parentLocalEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (localEducationAgencyCategoryDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyCategoryDescriptor", localEducationAgencyCategoryDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            // id is a query filter here too, not a path value.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // Use-Snapshot again goes to headers, with the same duplicate-key rule for Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Converted before the factory check; the number is later stored in the ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label shared by both partitions variants.
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single InlineResponse200. The cast throws InvalidCastException for
            // another type and passes null through.
            return new ApiResponse<Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// GetLocalEducationAgenciesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<Models.Resources.InlineResponse200> GetLocalEducationAgenciesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
             // Awaits the async detailed variant and returns only its Data.
             ApiResponse<Models.Resources.InlineResponse200> localVarResponse = await GetLocalEducationAgenciesPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, localEducationAgencyId, educationServiceCenterId, parentLocalEducationAgencyId, stateEducationAgencyId, charterStatusDescriptor, localEducationAgencyCategoryDescriptor, operationalStatusDescriptor, id, nameOfInstitution, shortNameOfInstitution, webSite, useSnapshot, educationOrganizationIdentificationSystemDescriptor, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetLocalEducationAgenciesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Models.Resources.InlineResponse200>> GetLocalEducationAgenciesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null)
        {
            // Mirrors the synchronous partitions request. Any filter added to one must be added to
            // the other.
            var path_ = "/ralvobex/localEducationAgencies/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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
                headerParams_.Add("Accept", accept_);

            // Same null-only rule as the synchronous variant, starting with number.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (localEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (educationServiceCenterId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationServiceCenterId", educationServiceCenterId)); // query parameter
            if (parentLocalEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentLocalEducationAgencyId", parentLocalEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            if (charterStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "charterStatusDescriptor", charterStatusDescriptor)); // query parameter
            if (localEducationAgencyCategoryDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyCategoryDescriptor", localEducationAgencyCategoryDescriptor)); // query parameter
            if (operationalStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "operationalStatusDescriptor", operationalStatusDescriptor)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (nameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "nameOfInstitution", nameOfInstitution)); // query parameter
            if (shortNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortNameOfInstitution", shortNameOfInstitution)); // query parameter
            if (webSite != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "webSite", webSite)); // query parameter
            // The single header filter here, written with Add like the others.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (educationOrganizationIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationIdentificationSystemDescriptor", educationOrganizationIdentificationSystemDescriptor)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call, with the same conversion as elsewhere.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesPartitions", response);
                if (exception != null) throw exception;
            }

            // Same single-object cast as the synchronous partitions variant.
            return new ApiResponse<Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized list of key-change records.
             ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> localVarResponse = KeyChangesLocalEducationAgenciesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same parameter set and query building as the deletes operation. Only the path and
            // the element type of the returned list differ.
            var path_ = "/ralvobex/localEducationAgencies/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent for this GET.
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
                headerParams_.Add("Accept", accept_);

            // Null-only tests again: offset 0 or totalCount false reach the query, and missing
            // values are left out.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds are sent independently, with no comparison between them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes into headers, and Add throws if DefaultHeader already has that
            // key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Converted before the factory runs, as in the other operations.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label shared by both key-changes variants.
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // Cast to a list of key-change records. A mismatched type throws InvalidCastException,
            // and null becomes null Data.
            return new ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)));
        }

        /// <summary>
        /// KeyChangesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async detailed variant and returns only its Data.
             ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> localVarResponse = await KeyChangesLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesLocalEducationAgencies 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous key-changes request step for step.
            var path_ = "/ralvobex/localEducationAgencies/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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
                headerParams_.Add("Accept", accept_);

            // The same null-only rule applies, in the same order as the synchronous variant.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header placement matches the synchronous variant.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after the await completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // Same list cast as the synchronous variant.
            return new ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)));
        }

        /// <summary>
        /// PostLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostLocalEducationAgency (Models.Resources.RalvoBexLocalEducationAgency localEducationAgency)
        {
             // Discards the ApiResponse, so only an exception tells the caller that the post was
             // rejected.
             PostLocalEducationAgencyWithHttpInfo(localEducationAgency);
        }

        /// <summary>
        /// PostLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostLocalEducationAgencyWithHttpInfo (Models.Resources.RalvoBexLocalEducationAgency localEducationAgency)
        {
            // verify the required parameter 'localEducationAgency' is set
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PostLocalEducationAgency");

            // Same collection path as the listing, distinguished by Method.POST. A null model was
            // already rejected locally with a 400 ApiException.
            var path_ = "/ralvobex/localEducationAgencies";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // For a POST, the chosen content type describes the serialized body sent as postBody_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The null check above has already passed, and a RalvoBexLocalEducationAgency instance
            // is not a byte[], so this branch hands the model to ApiClient.Serialize and sends the
            // result as the body.
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody_ = localEducationAgency; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Converted after the call; the number goes into the ApiResponse unless the factory
            // throws first.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label shared by both post variants.
                Exception exception = ExceptionFactory("PostLocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // Data is null, so the status code and response headers are the only results of a
            // post.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostLocalEducationAgencyAsync (Models.Resources.RalvoBexLocalEducationAgency localEducationAgency)
        {
             // Awaits the detailed variant and discards its result; failures surface when the
             // returned Task is awaited.
             await PostLocalEducationAgencyAsyncWithHttpInfo(localEducationAgency);
        }

        /// <summary>
        /// PostLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalEducationAgencyAsyncWithHttpInfo (Models.Resources.RalvoBexLocalEducationAgency localEducationAgency)
        {
            // verify the required parameter 'localEducationAgency' is set
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PostLocalEducationAgency");

            // Mirrors the synchronous post, including the local 400 for a null model before any
            // request.
            var path_ = "/ralvobex/localEducationAgencies";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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
                headerParams_.Add("Accept", accept_);

            // The model is serialized exactly as in the synchronous variant before CallApiAsync
            // sends it.
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody_ = localEducationAgency; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after the awaited call returns.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label as the synchronous post.
                Exception exception = ExceptionFactory("PostLocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous variant, Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutLocalEducationAgency (string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
             // Forwards all three arguments and drops the ApiResponse.
             PutLocalEducationAgencyWithHttpInfo(id, localEducationAgency, ifMatch);
        }

        /// <summary>
        /// PutLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutLocalEducationAgencyWithHttpInfo (string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->PutLocalEducationAgency");

            // verify the required parameter 'localEducationAgency' is set
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PutLocalEducationAgency");

            // Reached only when both id and the model are non-null. id is checked first, so when
            // both are missing the 400 message names id.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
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
                headerParams_.Add("Accept", accept_);

            // The path id and any id held inside the serialized model are separate values, and
            // this code does not compare them.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialized through ApiClient.Serialize, as in the post operation, and sent as the
            // PUT body.
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody_ = localEducationAgency; // byte array
            // With a tag, the server should apply the PUT only if the resource's tag still
            // matches, under HTTP conditional rules. A null ifMatch omits the header.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Converted before the factory check, as in every operation here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Label shared by both put variants.
                Exception exception = ExceptionFactory("PutLocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // Data is null; a successful put yields only the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutLocalEducationAgencyAsync (string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
             // Awaits the detailed variant and discards its result.
             await PutLocalEducationAgencyAsyncWithHttpInfo(id, localEducationAgency, ifMatch);
        }

        /// <summary>
        /// PutLocalEducationAgency 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalEducationAgencyAsyncWithHttpInfo (string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->PutLocalEducationAgency");

            // verify the required parameter 'localEducationAgency' is set
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PutLocalEducationAgency");

            // Mirrors the synchronous put: id is checked before the model, and both must be
            // non-null before the request is built.
            var path_ = "/ralvobex/localEducationAgencies/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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
                headerParams_.Add("Accept", accept_);

            // The id fills the {id} placeholder, as in the synchronous variant.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The serialized model becomes the body exactly as in the synchronous put.
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody_ = localEducationAgency; // byte array
            // The same optional If-Match header as the synchronous variant.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after CallApiAsync completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same label and factory rules as the synchronous put.
                Exception exception = ExceptionFactory("PutLocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // As in the synchronous put, Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
