/*
 * Exposes the staff-cohort-association REST resource through paired methods: a thin wrapper that
 * returns only the payload, or nothing, and a WithHttpInfo form that builds the request and
 * returns status, headers and data. Each pair exists in a blocking version that uses CallApi and
 * an Async version that awaits CallApiAsync. The operations cover delete by id, the deletes and
 * keyChanges change feeds, a filtered list, a fetch by id, a partitions query, creation with POST
 * and replacement with PUT. Every request starts from a copy of Configuration.DefaultHeader, adds
 * Accept, path, query and header values and a bearer token when one is set, then passes the raw
 * response through ExceptionFactory before any data is returned. Configuration and the factory are
 * instance state shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StaffCohortAssociationsApi : IStaffCohortAssociationsApi
    {
        /// <summary>
        /// Starts as a factory that returns null for every response, so nothing would count as an
        /// error; both constructors replace it straight away with the default factory from
        /// Configuration.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffCohortAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StaffCohortAssociationsApi(String basePath)
        {
            // Creates a separate Configuration object for this instance with only BasePath set,
            // instead of using Configuration.Default like the other constructor; AccessToken and
            // DefaultHeader are read from this object on every call.
            this.Configuration = new Configuration { BasePath = basePath };

            // The factory chosen here is consulted by every request method after its HTTP call;
            // assigning the property later changes the error handling of all following calls on
            // this instance.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffCohortAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StaffCohortAssociationsApi(Configuration configuration = null)
        {
            // Passing null, or nothing, falls back to Configuration.Default; otherwise the
            // caller's object is held by reference, so token or header changes made to it later
            // are seen by the next request from this instance.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns the base address held by the RestClient inside ApiClient rather than
            // Configuration.BasePath, so it reflects whatever URL that client was created with.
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
            get
            {
                // Rejects a delegate with more than one target, because invoking a multicast
                // delegate returns only the last target's value. Request methods read this
                // property only after the HTTP call, so the request has already gone out when this
                // InvalidOperationException appears.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // No validation on set: null is allowed and makes every request method skip the error
            // check and return the response whatever its status.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStaffCohortAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStaffCohortAssociationById (string id, string ifMatch = null)
        {
             // The ApiResponse is dropped, so the caller learns of a failure only through an
             // exception from the null-id check, from ApiClient or from ExceptionFactory.
             DeleteStaffCohortAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStaffCohortAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStaffCohortAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->DeleteStaffCohortAssociationById");

            // A null id is rejected above with an ApiException carrying 400 before anything is
            // built; an empty string passes that check and goes on into the {id} placeholder.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of DefaultHeader, so additions here never change the shared defaults.
            // Accept and If-Match are added with Dictionary.Add, so a DefaultHeader already
            // holding either key makes the call throw ArgumentException before anything is sent.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // This DELETE sends no body, yet the content type is still chosen and handed to
            // CallApi with the other request parts.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The value is passed to CallApi in pathParams_ together with path_, which carries the
            // matching {id} placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With ifMatch set, standard HTTP conditional rules let the server refuse the delete
            // with 412 Precondition Failed when the stored entity tag differs; that status reaches
            // the caller as an exception only if ExceptionFactory produces one. Leaving ifMatch
            // null sends no condition at all.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is kept for the returned ApiResponse; nothing in this method
            // branches on it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name given to the factory is the bare operation name with no Async or
                // WithHttpInfo suffix, so one factory can tell operations apart but not a blocking
                // call from an async one.
                Exception exception = ExceptionFactory("DeleteStaffCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // A delete returns no payload: Data is always null and only the status and flattened
            // headers are filled. ToDictionary throws ArgumentException if the response has two
            // headers with the same name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStaffCohortAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo task, so its exceptions, including the null-id
             // ApiException, are rethrown to whoever awaits this method; the response itself is
             // discarded.
             await DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStaffCohortAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->DeleteStaffCohortAssociationById");

            // In this async method the null-id ApiException above is not thrown at the call site;
            // it is stored in the returned task and rethrown when that task is awaited.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call as in the blocking version, so concurrent async calls each build
            // their own dictionary and only read DefaultHeader.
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

            // Path and If-Match handling match the blocking delete; without ifMatch the request
            // carries no precondition.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Execution resumes here once CallApiAsync completes; from this point the flow is the
            // same as in the blocking version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the blocking delete, so the factory sees no
                // difference between the two.
                Exception exception = ExceptionFactory("DeleteStaffCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // As in the blocking delete, Data is null and the caller gets status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStaffCohortAssociationDelete> DeletesStaffCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data; if ExceptionFactory lets a non-success response through, Data is
             // whatever Deserialize made of that response body.
             ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> localVarResponse = DeletesStaffCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The deletes feed takes offset/limit paging, the change-version window, totalCount
            // and Use-Snapshot, but none of the field filters or the pageToken paging of the main
            // list.
            var path_ = "/ralvobex/staffCohortAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Accept and Use-Snapshot are later added with Add, so a DefaultHeader already holding
            // either name makes this call throw ArgumentException.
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

            // Each pair is appended only for a non-null argument, in this fixed order; zero and
            // false are still sent. Example: offset 0 and limit 100 with the rest null produce two
            // query pairs, offset then limit.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version window is forwarded as given: with minChangeVersion 500 and
            // maxChangeVersion 200 both values are still sent, since the code does not compare
            // them.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent as a query value only; this method reads nothing back for it, and
            // the response headers reach the caller unchanged in the returned ApiResponse.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a request header, not a query pair; its text comes from
            // ParameterToString.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the result; the factory, not this method, decides whether this status is an
            // error.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The feed's operation name is passed so a factory can treat this read differently
                // from the other calls.
                Exception exception = ExceptionFactory("DeletesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of deletion records and cast directly: a null
            // result passes through, while a result of another type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full response and keeps only Data, discarding status and headers.
             ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> localVarResponse = await DeletesStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The same request as the blocking deletes call; only the transport call and the await
            // differ.
            var path_ = "/ralvobex/staffCohortAssociations/deletes";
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

            // Query pairs follow the same order and null rules as the blocking version, so both
            // forms build the same pair list for the same arguments.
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
            // As in the blocking form, the snapshot flag goes into the headers, and Add throws if
            // the copied defaults already contain Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached once the awaited call completes; the response is then checked and converted
            // exactly as in the blocking version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the blocking feed call, so the factory cannot tell
                // the two apart.
                Exception exception = ExceptionFactory("DeletesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Same direct cast of the deserialized list as the blocking version, with null passing
            // through.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationDelete>)));
        }

        /// <summary>
        /// GetStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
             // Passes fifteen arguments positionally, so their order must match the WithHttpInfo
             // signature exactly; several share a type, such as the strings pageToken,
             // cohortIdentifier, staffUniqueId and id, and a swap would still compile.
             ApiResponse<List<RalvoBexStaffCohortAssociation>> localVarResponse = GetStaffCohortAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
            // The list endpoint accepts both offset/limit and pageToken/pageSize paging plus field
            // filters; the code sets no rule on combining them and forwards whatever is non-null.
            var path_ = "/ralvobex/staffCohortAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Accept and Use-Snapshot are added to this copy with Add, so matching keys in
            // DefaultHeader make the call throw ArgumentException before sending.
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

            // Example: limit 50 with every other argument null sends only limit; adding offset 100
            // puts offset before limit, following the order of these checks.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string, so an empty string is not null and is still sent as a
            // pageToken pair.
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
            // beginDate and endDate are DateTime values converted to query text by
            // ParameterToKeyValuePairs; the date format is decided there, not in this method.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            // educationOrganizationId is a long, so identifiers beyond int range are carried
            // without overflow.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter on the collection; the by-id methods put id in
            // the path instead.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // A false studentRecordAccess is still sent because only null is skipped; leaving it
            // null drops the filter rather than asking for false.
            if (studentRecordAccess != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            // The snapshot flag is the only argument of this method that travels as a header
            // rather than a query pair.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the result; nothing here checks the status.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets even an error response continue to
                // deserialization.
                Exception exception = ExceptionFactory("GetStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of associations and cast directly; a null result passes
            // through and a different type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexStaffCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffCohortAssociation>)));
        }

        /// <summary>
        /// GetStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
             // Forwards the same fifteen arguments in the same order as the blocking wrapper and
             // awaits before taking Data.
             ApiResponse<List<RalvoBexStaffCohortAssociation>> localVarResponse = await GetStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
            // Mirrors the blocking list request; only the await on CallApiAsync differs, so
            // filters, headers and paging behave the same.
            var path_ = "/ralvobex/staffCohortAssociations";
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

            // Same order and null rules as the blocking list, so the two forms build the same
            // query pairs for the same arguments.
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
            // Dates and the other filters below are converted by the same ApiClient helper as in
            // the blocking version.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (studentRecordAccess != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            // Use-Snapshot again goes in as a header with Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited call; the rest matches the blocking list method.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name as the blocking list call, so one factory rule covers both.
                Exception exception = ExceptionFactory("GetStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The same direct cast as the blocking version; null passes through unchanged.
            return new ApiResponse<List<RalvoBexStaffCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffCohortAssociation>)));
        }

        /// <summary>
        /// GetStaffCohortAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns the single deserialized association; if If-None-Match yields a 304 and the
             // factory does not throw, Data is whatever Deserialize makes of the empty body.
             ApiResponse<RalvoBexStaffCohortAssociation> localVarResponse = GetStaffCohortAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->GetStaffCohortAssociationsById");

            // A null id fails above with an ApiException carrying 400 before any request is built;
            // an empty string is not caught.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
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

            // id fills the {id} placeholder here, unlike the list call where id is a query filter.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under standard HTTP rules a matching entity tag lets the server answer 304 Not
            // Modified with no body; StatusCode in the returned ApiResponse shows whether that
            // happened.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Accept, If-None-Match and Use-Snapshot are added with Add, and Authorization by
            // indexer; only Authorization may overwrite a key already present in the copied
            // defaults.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is stored so a caller of this form can tell a 200 with a body from a 304
            // without one.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether a 304 or any other status becomes an exception.
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one association and cast directly; a null result passes
            // through.
            return new ApiResponse<RalvoBexStaffCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffCohortAssociation)));
        }

        /// <summary>
        /// GetStaffCohortAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the response and keeps only Data; status and headers, including any 304, are
             // dropped.
             ApiResponse<RalvoBexStaffCohortAssociation> localVarResponse = await GetStaffCohortAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->GetStaffCohortAssociationsById");

            // The null-id ApiException above is stored in the returned task rather than thrown at
            // the call, because this method is async.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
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

            // The path and conditional headers are built exactly as in the blocking by-id call.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added with Add, so a default header of that name would throw
            // ArgumentException here.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Resumes after the awaited call and continues as the blocking version does.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking by-id call.
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The same direct cast to a single association as in the blocking version.
            return new ApiResponse<RalvoBexStaffCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffCohortAssociation)));
        }

        /// <summary>
        /// GetStaffCohortAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetStaffCohortAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
             // Passes eleven arguments positionally in the WithHttpInfo order; several are
             // strings, so a swap would compile without error.
             ApiResponse<InlineResponse200> localVarResponse = GetStaffCohortAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetStaffCohortAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
            // The partitions request takes the list filters without paging arguments or
            // totalCount, plus a number value; the filters use the same query names as the list
            // call.
            var path_ = "/ralvobex/staffCohortAssociations/partitions";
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

            // number is sent only when set; when null the request carries no number value.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Date filters are converted by ParameterToKeyValuePairs as in the list call.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // As in the list call, false is sent and only null leaves the filter out.
            if (studentRecordAccess != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            // Use-Snapshot is added with Add, so a default header of the same name would throw.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the result; nothing here examines it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The partitions operation name is what the factory receives.
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a single InlineResponse200 object and cast directly; a null result
            // passes through.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetStaffCohortAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStaffCohortAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
             // Awaits and returns only Data, passing the eleven arguments in the same order as the
             // blocking wrapper.
             ApiResponse<InlineResponse200> localVarResponse = await GetStaffCohortAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStaffCohortAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStaffCohortAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, string cohortIdentifier = null, long? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, bool? useSnapshot = null)
        {
            // Same request as the blocking partitions call; only the await on CallApiAsync
            // differs.
            var path_ = "/ralvobex/staffCohortAssociations/partitions";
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

            // The same null rules and order as the blocking version, so both produce the same
            // query pairs.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (studentRecordAccess != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Resumes after the awaited call; the checks that follow match the blocking version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking partitions call.
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The same direct cast into InlineResponse200 as the blocking version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange> KeyChangesStaffCohortAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data from the key-change feed; status and headers are discarded.
             ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> localVarResponse = KeyChangesStaffCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Takes the same paging, version window, totalCount and Use-Snapshot arguments as the
            // deletes feed and is built the same way; only the path, operation name and result
            // type differ.
            var path_ = "/ralvobex/staffCohortAssociations/keyChanges";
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

            // Pairs are added only for non-null values in this order; offset 0 or totalCount false
            // are still sent.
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
            // Sent as a header with Add, as in the other feed calls.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the returned ApiResponse only.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the key-change operation name.
                Exception exception = ExceptionFactory("KeyChangesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records and cast directly; a different type
            // throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits and keeps only Data, as the blocking wrapper does.
             ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> localVarResponse = await KeyChangesStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStaffCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>> KeyChangesStaffCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same request as the blocking key-change call, using CallApiAsync instead of CallApi.
            var path_ = "/ralvobex/staffCohortAssociations/keyChanges";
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

            // The same order and null rules as the blocking version.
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
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Resumes after the awaited call; the remaining steps match the blocking version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the blocking call.
                Exception exception = ExceptionFactory("KeyChangesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The same direct cast of the key-change list as the blocking version.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStaffCohortAssociation (RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
             // Status and headers are discarded, so a caller that needs the response headers after
             // creation has to call the WithHttpInfo form.
             PostStaffCohortAssociationWithHttpInfo(staffCohortAssociation);
        }

        /// <summary>
        /// PostStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStaffCohortAssociationWithHttpInfo (RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PostStaffCohortAssociation");

            // A null model fails above with an ApiException carrying 400, and no request is made.
            var path_ = "/ralvobex/staffCohortAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Accept is added to this copy with Add, so a default Accept header would make the
            // call throw ArgumentException.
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

            // The association is turned into the request body by ApiClient.Serialize and sent with
            // the JSON content type chosen above.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            else
                postBody_ = staffCohortAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the result; whether it is an error is left to the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the creation response under the POST operation name.
                Exception exception = ExceptionFactory("PostStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // No response body is read: Data is always null, and only status and headers are
            // returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStaffCohortAssociationAsync (RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
             // Awaits the POST so its exceptions reach the awaiting caller; the response is
             // discarded.
             await PostStaffCohortAssociationAsyncWithHttpInfo(staffCohortAssociation);
        }

        /// <summary>
        /// PostStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffCohortAssociationAsyncWithHttpInfo (RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PostStaffCohortAssociation");

            // In this async form the null-model ApiException above is carried by the returned task
            // rather than thrown at the call.
            var path_ = "/ralvobex/staffCohortAssociations";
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

            // The body is built exactly as in the blocking POST.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            else
                postBody_ = staffCohortAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Resumes after the awaited call; the rest matches the blocking POST.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the blocking POST.
                Exception exception = ExceptionFactory("PostStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // As in the blocking POST, Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStaffCohortAssociation (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
             // Arguments go through in the order id, model, ifMatch, matching the WithHttpInfo
             // signature.
             PutStaffCohortAssociationWithHttpInfo(id, staffCohortAssociation, ifMatch);
        }

        /// <summary>
        /// PutStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStaffCohortAssociationWithHttpInfo (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            // Both id and model are required; id is checked first, so with both null the
            // ApiException names id. Neither check rejects an empty id string.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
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

            // The id goes into the path while the model is serialized separately; the code does
            // not compare the id argument with anything inside the model.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized by ApiClient.Serialize into the request body.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            else
                postBody_ = staffCohortAssociation; // byte array
            // If-Match makes the replace conditional under HTTP rules: a stale entity tag can be
            // refused with 412 Precondition Failed, which surfaces only through ExceptionFactory.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Kept for the result; a 412 or any other status is judged only by the factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the replace response under the PUT operation name.
                Exception exception = ExceptionFactory("PutStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is read for the PUT; Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStaffCohortAssociationAsync (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
             // Awaits the PUT and discards the response, so only exceptions report failure.
             await PutStaffCohortAssociationAsyncWithHttpInfo(id, staffCohortAssociation, ifMatch);
        }

        /// <summary>
        /// PutStaffCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffCohortAssociationAsyncWithHttpInfo (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            // Both required-argument exceptions above are stored in the returned task instead of
            // thrown at the call.
            var path_ = "/ralvobex/staffCohortAssociations/{id}";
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

            // The path value and body are built as in the blocking PUT.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The same serialization step as the blocking PUT.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            else
                postBody_ = staffCohortAssociation; // byte array
            // The same optional If-Match precondition as the blocking PUT, added with Add.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Resumes after the awaited call; the steps that follow match the blocking PUT.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its operation name with the blocking PUT.
                Exception exception = ExceptionFactory("PutStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // As in the blocking PUT, only status and headers are returned and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
