/*
 * Exposes the studentEducationOrganizationAssociations resource under /ralvobex as typed calls,
 * each endpoint in four forms: a synchronous and an asynchronous method that return only the
 * deserialized body, each delegating to a WithHttpInfo twin that also returns status code and
 * headers. Every WithHttpInfo method runs the same pipeline: check required arguments, copy
 * default headers, negotiate Content-Type and Accept, add non-null path, query and header values,
 * attach a bearer token if one is set, send through Configuration.ApiClient, let ExceptionFactory
 * turn the response into an exception, then wrap the result. Configuration and the
 * ExceptionFactory delegate are the only shared state, and each call reads them again.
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
    public partial class StudentEducationOrganizationAssociationsApi : IStudentEducationOrganizationAssociationsApi
    {
        /// <summary>
        /// Hook consulted after every response. Its initializer returns null for any name and
        /// response, which the request methods treat as success. Both constructors overwrite it
        /// with Configuration.DefaultExceptionFactory. Every read in this class goes through the
        /// ExceptionFactory property rather than this field, so the multicast check in the getter
        /// is never bypassed.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentEducationOrganizationAssociationsApi(String basePath)
        {
            // Creates a separate Configuration holding only this base path, so this instance does
            // not share the object behind Configuration.Default. A token or default headers
            // therefore have to be set on this instance's Configuration property before requests
            // need them; values placed on Configuration.Default are not seen here.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned through the property setter, which stores any delegate without checks. A
            // multicast value, or a null one, is accepted at this point and only judged later,
            // when a request method reads the property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentEducationOrganizationAssociationsApi(Configuration configuration = null)
        {
            // Null, which is also the default argument, selects the shared Configuration.Default
            // object. Every instance built that way then reads and changes the same token, default
            // headers and ApiClient, so a change made through one instance is seen by all of them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Installed after Configuration is assigned and before the constructor returns, so
            // every request method finds a factory in place unless a caller later sets the
            // property to null or to a multicast delegate.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the address from the RestClient held by the configuration's ApiClient rather
            // than from a stored string, so it reports what that client currently holds. It does
            // not read the basePath argument or Configuration.BasePath directly.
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
            // Every read checks the delegate. One combined from several handlers, for example
            // after hookA += hookB gives an invocation list of length 2, is refused with
            // InvalidOperationException, because invoking a multicast delegate would keep only the
            // last handler's returned exception and silently lose the others.
            get
            {
                // A null delegate passes this test and is returned as is. The request methods then
                // skip the exception step, so every HTTP status, 4xx and 5xx included, comes back
                // as a normal result that callers must inspect themselves.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Returned without wrapping, so request methods invoke the caller's delegate
                // directly with the operation name and the raw IRestResponse.
                return _exceptionFactory;
            }
            // Stores the value unchecked. A null or multicast delegate is accepted here and only
            // judged on the next read, which in practice is the next API call made through this
            // instance.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentEducationOrganizationAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentEducationOrganizationAssociationById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so this form reports neither status code nor headers.
             // Failures still arrive as exceptions from the WithHttpInfo call, including the
             // ApiException with code 400 raised for a null id before anything is sent.
             DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentEducationOrganizationAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeleteStudentEducationOrganizationAssociationById");

            // Route template with an {id} placeholder. The value for it travels in pathParams_
            // under the same name "id", so the template text and that dictionary key have to be
            // changed together.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            // All six request collections are locals built on each call, so concurrent requests on
            // one instance share no per-request state; only the Configuration object, with its
            // ApiClient, token and default headers, is shared between them.
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so one name could appear more than once in
            // a query. A DELETE adds nothing to it, but CallApi still takes it by position.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader into a new dictionary, so the Accept, If-Match
            // and Authorization entries added below stay with this request and never end up in the
            // shared defaults used by later calls.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file parameters stay empty for every endpoint in this class; they are
            // created only to fill CallApi's fixed parameter list.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE carries no body, so this stays null when handed to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen from a one-entry list, so the result depends only on how
            // SelectHeaderContentType treats "application/json". It is passed to CallApi even
            // though this request sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The null check that follows lets the selector decline, in which case no Accept
            // header is sent at all.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // If the copied defaults already hold a key spelled exactly "Accept", this Add throws
            // ArgumentException before any request is sent, unlike the Authorization step, which
            // uses the indexer and simply replaces an existing entry.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The guard at the top has already rejected a null id, so this branch always runs
            // here. ParameterToString turns the id into the text that is placed in the route.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP's If-Match rule the server is asked to perform the delete only when the
            // resource's current entity tag equals this value; null leaves the header out. Add
            // throws if DefaultHeader already holds an "If-Match" key.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The HttpStatusCode enum is cast to its number, for example NoContent becomes 204.
            // Before the call, the Authorization header was set by indexer only when AccessToken
            // was non-empty, replacing any default entry of that name; an empty or null token
            // sends the request without one.
            int statusCode = (int) response.StatusCode;

            // The property getter runs here and again on the next line, so its multicast check
            // happens twice, both after the request has already reached the server. A null factory
            // disables error detection entirely: a 404 or 500 then returns normally with its
            // status code.
            if (ExceptionFactory != null)
            {
                // The first argument is the public operation name, not the route, which lets one
                // shared factory tell the endpoints apart.
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationAssociationById", response);
                // A null result means the response is accepted. Any exception the factory builds
                // is thrown as is, so its type and message come from the factory, not from this
                // class.
                if (exception != null) throw exception;
            }

            // Data is null because this endpoint deserializes nothing. ToDictionary keys headers
            // by name, so two headers sharing a name in one response would make it throw
            // ArgumentException; each value is reduced to its ToString text.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentEducationOrganizationAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentEducationOrganizationAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Because this method is async, every exception from the pipeline, even the
             // ApiException for a null id raised before any I/O, is stored in the returned task
             // and appears only when that task is awaited.
             await DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentEducationOrganizationAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeleteStudentEducationOrganizationAssociationById");

            // Same route template as the synchronous delete. The two bodies build their requests
            // independently, so any change to the route, headers or argument checks has to be made
            // in both.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copied per call as in the synchronous form, so several awaits in flight on one
            // instance never see each other's Accept, If-Match or Authorization entries.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for DELETE; the null is passed through CallApiAsync unchanged.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content type is negotiated from the same one-entry list as the synchronous delete;
            // changing the media types for this endpoint means editing both bodies.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is sent only when the selector returns a value; as in every method here, Add
            // throws ArgumentException if DefaultHeader already contains that exact key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is non-null after the guard; its converted text fills the {id} placeholder in the
            // route template.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Left out when null, so the delete is sent without a precondition; a non-null value
            // is converted by ParameterToString before being stored as If-Match.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await completes, when the request has already been sent; an exception
            // thrown below therefore does not mean that nothing reached the server.
            int statusCode = (int) response.StatusCode;

            // As in the synchronous path, a null factory lets every status through and the task
            // completes normally.
            if (ExceptionFactory != null)
            {
                // Receives the same operation name as the synchronous delete, so a factory cannot
                // tell the two call styles apart from its arguments.
                Exception exception = ExceptionFactory("DeleteStudentEducationOrganizationAssociationById", response);
                // Thrown inside the async method, so it faults the returned task and the caller
                // sees it on await.
                if (exception != null) throw exception;
            }

            // Status and headers only, with null data; the same duplicate-name behaviour of
            // ToDictionary applies to these response headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Delegates to the WithHttpInfo form and keeps only Data, the deserialized list.
             // Status code and response headers are dropped, so callers who need them have to call
             // the WithHttpInfo method instead.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> localVarResponse = DeletesStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Data is whatever Deserialize produced for the body, passed back without a null
             // check.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A GET on the deletes sub-route. Nothing is required, so a request is built and sent
            // even when every argument is null, in which case only default headers, Accept and any
            // token go out.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-request copy of the default headers; Accept and Use-Snapshot are added with Add,
            // which throws on an existing exact key, while Authorization is set by indexer.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type is still chosen and passed to CallApi although a GET carries no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Only a non-null selection is stored, so no Accept header with a null value is ever
            // added.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional value is added only when non-null, so null leaves the name out of the
            // query entirely while zero is still sent: offset 0 adds an offset pair, offset null
            // adds none.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // No range check happens here; a negative or very large limit is forwarded as given.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds pass through unchecked. Nothing here requires
            // minChangeVersion to be at most maxChangeVersion, so an inverted range such as 500
            // and 100 is sent as given.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool? holding false is still sent, because only null is skipped;
            // ParameterToKeyValuePairs decides the text form of true and false.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike its neighbours this flag travels as a Use-Snapshot header, converted by
            // ParameterToString rather than ParameterToKeyValuePairs; Add throws ArgumentException
            // if DefaultHeader already holds that exact key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status kept for the ApiResponse, which is only built if the factory accepts
            // the response.
            int statusCode = (int) response.StatusCode;

            // A null factory skips this check, and the body of an error response is then handed to
            // Deserialize as if it held the expected list.
            if (ExceptionFactory != null)
            {
                // Operation name for the factory; it repeats the public method name exactly, as
                // every call site in this class does.
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast accepts this list type or null from Deserialize and throws
            // InvalidCastException for anything else. Deserialization runs only after the factory
            // returned null or was absent, so responses an installed factory rejects never reach
            // it.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Keeps only Data from the awaited ApiResponse; exception behaviour matches the
             // synchronous deletes query, except that faults surface on await.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> localVarResponse = await DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same route as the synchronous deletes query. The two bodies are independent copies,
            // so a new filter has to be added to both WithHttpInfo bodies and to both wrappers.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Fresh header dictionary per call, so an in-flight await cannot be affected by a
            // concurrent call's Use-Snapshot or Accept values.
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
            // Accept is stored only for a non-null selection, exactly as in the synchronous form.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The five query values are appended in the same order as the synchronous form, so
            // both build the same query list for the same arguments.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds are long? and forwarded unchecked; for example
            // minChangeVersion 100 with maxChangeVersion null sends only the lower bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is still sent, since only null is omitted.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header, not query: Use-Snapshot is converted by ParameterToString and must not
            // already appear in DefaultHeader, or Add throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after the awaited call returns, when the server has already answered.
            int statusCode = (int) response.StatusCode;

            // A null factory means no status-based failure at all; the list is then deserialized
            // from whatever body came back.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // Builds the result from status, flattened headers and the cast list, matching the
            // synchronous version field for field.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
             // Forwards all twenty-eight filters by position. The order here must match the
             // WithHttpInfo signature exactly, because many neighbouring parameters are strings
             // and a swap would still compile but send values under the wrong names.
             ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> localVarResponse = GetStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, supporterMilitaryConnectionDescriptor, genderIdentity, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, useSnapshot, studentIdentificationSystemDescriptor, assigningOrganizationIdentificationCode, identificationCode);
             // Headers are dropped here, so anything the server reports in them is only available
             // through the WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
            // The collection route, shared with POST; only the GET method passed to CallApi
            // distinguishes this request from a create.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults; useSnapshot is the only argument of this method that
            // becomes a header.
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
            // Accept is negotiated from a single JSON entry, as for every endpoint in this class.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // offset/limit and pageToken/pageSize are independent here: whichever are non-null are
            // sent, both pairs at once if both are given, and any conflict between them is left to
            // the server.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is opaque text to this method; it is passed to ParameterToKeyValuePairs
            // unchanged and not validated.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version window is handled like the other filters: absent when null,
            // otherwise sent as a number with no check that the bounds are ordered.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount only adds a query pair; the return type is the list itself, so nothing in
            // this method reads a count back.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The first filter on the resource's own fields. educationOrganizationId is a long?,
            // the descriptor filters that follow are strings, and all go through the same
            // ParameterToKeyValuePairs helper.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // studentUniqueId is passed as given; no trimming or format check happens here.
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The descriptor filters are passed as plain strings; this method does not check them
            // against any list of allowed values.
            if (barrierToInternetAccessInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            // Three device-related descriptors follow in a fixed order, the same order used by the
            // partitions endpoint.
            if (primaryLearningDeviceAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (supporterMilitaryConnectionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "supporterMilitaryConnectionDescriptor", supporterMilitaryConnectionDescriptor)); // query parameter
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // Nullable bools let three states through: null omits the filter, while true and false
            // are both sent, so false is a value rather than meaning "no filter".
            if (hispanicLatinoEthnicity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // Here id is an optional query filter, not the {id} path segment used by the by-id,
            // delete and put methods.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (internetAccessInResidence != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            // loginId and profileThumbnail are forwarded like the other string filters, with no
            // check on their content or length.
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // useSnapshot sits among the query filters but becomes a header, so queryParams_ keeps
            // only the filters, in the order of these statements.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // The three identification filters are appended last, after the header step, so they
            // end the query list.
            if (studentIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentIdentificationSystemDescriptor", studentIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the list request; read before the factory, which decides whether the
            // method goes on to deserialize.
            int statusCode = (int) response.StatusCode;

            // A null factory means error responses are deserialized as if they held the list.
            if (ExceptionFactory != null)
            {
                // The asynchronous variant passes this same operation name, so a factory keyed on
                // names treats both alike.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // Wraps the list with its status and headers; the cast throws InvalidCastException if
            // Deserialize returned some other type, and passes null through.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
             // Same positional forwarding as the synchronous wrapper; the order of these
             // twenty-eight arguments must track the WithHttpInfo signature.
             ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> localVarResponse = await GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, supporterMilitaryConnectionDescriptor, genderIdentity, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, useSnapshot, studentIdentificationSystemDescriptor, assigningOrganizationIdentificationCode, identificationCode);
             // Only the list is returned; the await has already rethrown any fault from the
             // request.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
            // Asynchronous copy of the list query; its filter statements mirror the synchronous
            // body one for one and have to be kept in step by hand.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Defaults copied per call, so this method's Use-Snapshot header cannot leak into
            // other requests or into Configuration.DefaultHeader.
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

            // Only non-null values reach the query; for example offset 20 with limit 10 and
            // nothing else gives exactly two pairs, and every other filter stays absent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The token and page-size pair are forwarded alongside offset and limit, with no rule
            // here choosing between the two paging styles.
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
            // Numeric and string filters share ParameterToKeyValuePairs, which decides how each
            // value is written into the query.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (barrierToInternetAccessInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            if (primaryLearningDeviceAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (supporterMilitaryConnectionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "supporterMilitaryConnectionDescriptor", supporterMilitaryConnectionDescriptor)); // query parameter
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // false is a value to send, not a missing filter; only null drops the pair.
            if (hispanicLatinoEthnicity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // A query filter named id, distinct from the {id} route segment of the by-id methods.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (internetAccessInResidence != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // Placing useSnapshot in the headers leaves the query order unaffected.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Identification filters close the query list, as in the synchronous body.
            if (studentIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentIdentificationSystemDescriptor", studentIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call, so the request has been sent whatever happens next.
            int statusCode = (int) response.StatusCode;

            // Without a factory every status returns normally and the body is deserialized
            // regardless.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // Same result shape as the synchronous list query: status, headers keyed by name and
            // the cast list.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized object; status and headers, including any ETag
             // header, are dropped in this form.
             ApiResponse<RalvoBexStudentEducationOrganizationAssociation> localVarResponse = GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            // Same {id} template as delete and put; here it is filled for a GET of a single
            // record.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Headers that may be added on top of the defaults: Accept, If-None-Match,
            // Use-Snapshot and Authorization, all but the last with Add.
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
            // Accept is added only when negotiated; a duplicate exact key from DefaultHeader makes
            // Add throw.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The guard above rejected null, so the converted id always lands in pathParams_ under
            // "id".
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries a previously seen entity tag; under HTTP rules a match lets
            // the server answer 304 Not Modified without a body, and how that answer is treated
            // then rests on ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot choice is a header here too, converted by ParameterToString.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For a conditional request this may be 304 rather than 200, and callers can see which
            // only through the WithHttpInfo form.
            int statusCode = (int) response.StatusCode;

            // A null factory lets a 404 through, and that response then reaches Deserialize as an
            // ordinary one.
            if (ExceptionFactory != null)
            {
                // The by-id operation name is shared with the asynchronous variant.
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes one object rather than a list; the explicit cast passes null through
            // and throws InvalidCastException for any other type.
            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the by-id query and returns only its Data; if the factory lets a 304
             // through, it cannot be told apart from a 200 at this level.
             ApiResponse<RalvoBexStudentEducationOrganizationAssociation> localVarResponse = await GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            // Asynchronous copy of the by-id request; changes to its headers or checks must be
            // repeated in the synchronous body.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Defaults copied so the If-None-Match value stays with this single request.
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
            // Add, not indexer: an Accept key already present in the defaults causes
            // ArgumentException.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is non-null here because of the guard; its text fills the route placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Entity-tag precondition for a conditional GET, omitted when null.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot header, present only when the bool? has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Available after the await; a conditional request may produce 304 here.
            int statusCode = (int) response.StatusCode;

            // Without a factory the method continues to deserialize regardless of status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                // Thrown inside the async method, so the returned task faults and the caller sees
                // the exception on await.
                if (exception != null) throw exception;
            }

            // Wraps the single object with status and headers; the cast behaves as in the
            // synchronous form.
            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetStudentEducationOrganizationAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
             // Forwards twenty-four arguments by position; number replaces the paging and count
             // arguments of the list query, and the remaining filters keep the list query's
             // relative order.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentEducationOrganizationAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, supporterMilitaryConnectionDescriptor, genderIdentity, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, useSnapshot, studentIdentificationSystemDescriptor, assigningOrganizationIdentificationCode, identificationCode);
             // Returns the InlineResponse200 model only; nothing in this class reads inside it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetStudentEducationOrganizationAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
            // The partitions sub-route, queried with GET and the collection route's filters, minus
            // paging and totalCount, plus number.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; useSnapshot is again the one argument sent as a header.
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
            // Accept added only for a non-null selection, with Add throwing on an existing exact
            // key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is the only parameter special to this endpoint; no range check happens here,
            // so zero or negative values reach the server as given.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // Change-version bounds are optional and independent; either can be sent without the
            // other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // From here the filters match those of the collection query in name and order, so the
            // same value produces the same query pair for both endpoints.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (barrierToInternetAccessInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            // Device descriptors in the same fixed order as in the list query.
            if (primaryLearningDeviceAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (supporterMilitaryConnectionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "supporterMilitaryConnectionDescriptor", supporterMilitaryConnectionDescriptor)); // query parameter
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            // hispanicLatinoEthnicity false is sent; only null is omitted.
            if (hispanicLatinoEthnicity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // id here is a query filter, independent of any route segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (internetAccessInResidence != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // Header rather than query value, as in every method that takes useSnapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // Identification filters come last and end the query list.
            if (studentIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentIdentificationSystemDescriptor", studentIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the partitions request, kept for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Without a factory an error body is handed to Deserialize as if it were
            // InlineResponse200.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized into InlineResponse200; the explicit cast yields null when Deserialize
            // does and throws for any other type.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentEducationOrganizationAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
             // Same twenty-four positional arguments as the synchronous wrapper; they must stay
             // aligned with the WithHttpInfo parameter order.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentEducationOrganizationAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, educationOrganizationId, studentUniqueId, barrierToInternetAccessInResidenceDescriptor, internetAccessTypeInResidenceDescriptor, internetPerformanceInResidenceDescriptor, limitedEnglishProficiencyDescriptor, primaryLearningDeviceAccessDescriptor, primaryLearningDeviceAwayFromSchoolDescriptor, primaryLearningDeviceProviderDescriptor, sexDescriptor, supporterMilitaryConnectionDescriptor, genderIdentity, hispanicLatinoEthnicity, id, internetAccessInResidence, loginId, profileThumbnail, useSnapshot, studentIdentificationSystemDescriptor, assigningOrganizationIdentificationCode, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentEducationOrganizationAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEducationOrganizationAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string barrierToInternetAccessInResidenceDescriptor = null, string internetAccessTypeInResidenceDescriptor = null, string internetPerformanceInResidenceDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string primaryLearningDeviceAccessDescriptor = null, string primaryLearningDeviceAwayFromSchoolDescriptor = null, string primaryLearningDeviceProviderDescriptor = null, string sexDescriptor = null, string supporterMilitaryConnectionDescriptor = null, string genderIdentity = null, bool? hispanicLatinoEthnicity = null, string id = null, bool? internetAccessInResidence = null, string loginId = null, string profileThumbnail = null, bool? useSnapshot = null, string studentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null)
        {
            // Asynchronous copy of the partitions request; its statements mirror the synchronous
            // body and have to be edited together.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/partitions";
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

            // number is forwarded unchecked, as in the synchronous form.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Filter values are appended in declaration order, giving the same query list as the
            // synchronous call for the same arguments.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (barrierToInternetAccessInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "barrierToInternetAccessInResidenceDescriptor", barrierToInternetAccessInResidenceDescriptor)); // query parameter
            if (internetAccessTypeInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessTypeInResidenceDescriptor", internetAccessTypeInResidenceDescriptor)); // query parameter
            if (internetPerformanceInResidenceDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetPerformanceInResidenceDescriptor", internetPerformanceInResidenceDescriptor)); // query parameter
            if (limitedEnglishProficiencyDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limitedEnglishProficiencyDescriptor", limitedEnglishProficiencyDescriptor)); // query parameter
            if (primaryLearningDeviceAccessDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAccessDescriptor", primaryLearningDeviceAccessDescriptor)); // query parameter
            if (primaryLearningDeviceAwayFromSchoolDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceAwayFromSchoolDescriptor", primaryLearningDeviceAwayFromSchoolDescriptor)); // query parameter
            if (primaryLearningDeviceProviderDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primaryLearningDeviceProviderDescriptor", primaryLearningDeviceProviderDescriptor)); // query parameter
            if (sexDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (supporterMilitaryConnectionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "supporterMilitaryConnectionDescriptor", supporterMilitaryConnectionDescriptor)); // query parameter
            if (genderIdentity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "genderIdentity", genderIdentity)); // query parameter
            if (hispanicLatinoEthnicity != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // The optional id filter, sent as a query pair.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (internetAccessInResidence != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "internetAccessInResidence", internetAccessInResidence)); // query parameter
            if (loginId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "loginId", loginId)); // query parameter
            if (profileThumbnail != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "profileThumbnail", profileThumbnail)); // query parameter
            // Use-Snapshot as a header; its position among the filters does not affect the query
            // list.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (studentIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentIdentificationSystemDescriptor", studentIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call returns; the request was already sent.
            int statusCode = (int) response.StatusCode;

            // A null factory lets every status through to deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // Result shape matches the synchronous partitions call.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Keeps only the deserialized key-change list from the WithHttpInfo result, dropping
             // status and headers.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> localVarResponse = KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // GET on the keyChanges sub-route; it takes the same six optional arguments as the
            // deletes query and builds its request the same way.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copy of the defaults for this call; Use-Snapshot is the only header derived from an
            // argument.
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
            // Non-null selection only; Add throws on an existing exact Accept key.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging by offset and limit only; this method accepts no page token.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version window, each bound optional and unchecked against the other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is still sent as a pair.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot flag as header, converted by ParameterToString.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // With a null factory any status passes and the body is deserialized as the key-change
            // list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of the key-change model or null from Deserialize; any other
            // type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the key-change query and keeps only its list.
             ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> localVarResponse = await KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentEducationOrganizationAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Asynchronous copy of the key-change request; both bodies must stay in step when
            // arguments change.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/keyChanges";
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

            // Optional values are appended in the same order as the synchronous form; null omits a
            // pair, zero and false do not.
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
            // Snapshot flag goes to headers, as in every other method here.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await, when the server has already answered.
            int statusCode = (int) response.StatusCode;

            // Without a factory the key-change list is deserialized from any response body.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // Same wrapping and cast as the synchronous key-change method.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentEducationOrganizationAssociation (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
             // Drops the ApiResponse, so this form gives no access to the status code or headers
             // of the create; a null model fails with ApiException before anything is sent.
             PostStudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// PostStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PostStudentEducationOrganizationAssociation");

            // POST to the collection route without an id. The method deserializes no response
            // body, so anything the server returns is visible only through the status and headers
            // of the WithHttpInfo result.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Default headers copied per call; only Accept and Authorization are added for a
            // create.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type handed to CallApi for the serialized body, chosen from a single
            // JSON entry.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The guard at the top already rejected null, so the model is handed to
            // ApiClient.Serialize and the serialized result becomes the body passed to CallApi.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody_ = studentEducationOrganizationAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the create, kept for the WithHttpInfo result since no body is read.
            int statusCode = (int) response.StatusCode;

            // A null factory lets failed creates return normally, leaving the status code as the
            // only signal.
            if (ExceptionFactory != null)
            {
                // Operation name the factory sees for a create.
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Null data: the response body of a create is never deserialized here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentEducationOrganizationAssociationAsync (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
             // Awaits the create; a null model faults the returned task with ApiException on
             // await.
             await PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// PostStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationAssociationAsyncWithHttpInfo (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PostStudentEducationOrganizationAssociation");

            // Asynchronous copy of the create request; guard, serialization and headers mirror the
            // synchronous body and have to be changed together.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations";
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

            // The model is non-null after the guard, so it is serialized into the body before the
            // awaited call.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody_ = studentEducationOrganizationAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited POST completes.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a rejected create still completes the task normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Status and headers only; nothing from the response body is kept.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentEducationOrganizationAssociation (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
             // Discards the ApiResponse of the update; a null id or model fails with ApiException
             // before any request.
             PutStudentEducationOrganizationAssociationWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentEducationOrganizationAssociationWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // PUT targets a single record through the {id} template, combining a route value, a
            // serialized body and an optional precondition header.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy; an If-Match added here never reaches
            // Configuration.DefaultHeader.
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

            // Both guards have passed, so id is non-null and its converted text fills the route
            // placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is known non-null from the second guard and is serialized as the request
            // body.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody_ = studentEducationOrganizationAssociation; // byte array
            // Under HTTP's If-Match rule the server is asked to apply the update only if the
            // resource's current entity tag equals this value; adding it after the body changes
            // nothing, since header entries only need to exist before CallApi.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the update; kept in the result because the body is not read.
            int statusCode = (int) response.StatusCode;

            // A null factory lets a failed precondition or other error return normally with its
            // status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Null data: an update returns only status and flattened headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentEducationOrganizationAssociationAsync (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
             // Awaits the update; argument errors and factory exceptions surface when the task is
             // awaited.
             await PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentEducationOrganizationAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationAssociationAsyncWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // verify the required parameter 'studentEducationOrganizationAssociation' is set
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutStudentEducationOrganizationAssociation");

            // Asynchronous copy of the update request; its guards and header steps have to be kept
            // identical to the synchronous body by hand.
            var path_ = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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

            // id passed the guard; its converted text goes under "id" for the route placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the non-null model into the body for the awaited PUT.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody_ = studentEducationOrganizationAssociation; // byte array
            // Optional If-Match precondition; Add throws if DefaultHeader already has that exact
            // key.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited PUT has completed.
            int statusCode = (int) response.StatusCode;

            // Without a factory every status, including errors, returns normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentEducationOrganizationAssociation", response);
                // Faults the task; the caller sees it on await.
                if (exception != null) throw exception;
            }

            // Status and headers only, matching the synchronous update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
